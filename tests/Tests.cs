/*
 * Runs the scripts against the UnityEngine classes under stubs: each test builds objects in the
 * scene, adds components, calls a script or sends it a message, and then checks returned values,
 * the saved file or captured console output. The helpers make a sprite centred on a given point
 * with a given size, and a main camera of known size, so each expected rectangle and point can be
 * worked out by hand. The scene lives in static state, so objects made by one test stay for the
 * tests that follow.
 */
using System;
using System.IO;
using Scenes;
using UnityEngine;
using Xunit;

// The stand-in keeps one scene in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the engine's part.
public class Tests {

    /// <summary>
    /// Only the sprite bounds' size is set; the centre goes on the transform, and the expected
    /// values in these tests treat the sprite as centred there.
    /// </summary>
    private static GameObject mSprite(string name, float x, float y, float width, float height) {
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, 0);
        ((SpriteRenderer)obj.AddComponent(typeof(SpriteRenderer))).bounds.size = new Vector3(width, height, 0);
        return obj;
    }

    /// <summary>
    /// 128 by 64 pixels with orthographicSize 4 gives 2 * 4 / 64 = 0.125 world units per pixel,
    /// centred on world (1, 2).
    /// </summary>
    private static void mCamera() {
        Camera.main = (Camera)new GameObject("Main Camera").AddComponent(typeof(Camera));
        Camera.main.gameObject.transform.position = new Vector3(1, 2, -10);
        Camera.main.pixelRect = new Rect(0, 0, 128, 64);
        Camera.main.orthographicSize = 4;
    }

    [Fact]
    public void PickHeroSavesTheFirstPickOnlyAndSkipsMissingHeroes() {
        // Starts with no Device.dat, so the file read below is the one the presses write;
        // File.Delete does nothing when the file is absent.
        File.Delete("Device.dat");
        StringWriter log = new StringWriter();
        // Debug.Log writes to the console, so the scene-loading message ends up in this log.
        Console.SetOut(log);
        GameObject thyra = new GameObject("ThyraInterface");
        GameObject elf = new GameObject("ElfInterface");
        new GameObject("CharacterScene").AddComponent(typeof(CharacterSceneComponent));

        // Elf is pressed before Thyra, so an Elf byte in the file shows that the later press did
        // not overwrite the first pick; no Thor or Merlin object exists.
        elf.SendMessage("OnMouseDown");
        thyra.SendMessage("OnMouseDown");

        Assert.Equal(new byte[] { (byte)ButtonTypes.Elf }, File.ReadAllBytes("Device.dat"));
        Assert.Contains("Loading scene GameScene", log.ToString());
    }

    [Fact]
    public void LocationGivesEdgesSizeAndPoints() {
        // A 4 by 2 sprite centred at (2, 3) spans x 0 to 4 and y 2 to 4, with y upward.
        LocationComponent l = (LocationComponent)mSprite("Element", 2, 3, 4, 2).AddComponent(typeof(LocationComponent));

        Assert.Equal(new float[] { 0, 4, 4, 2, 4, 2 }, new float[] { l.Left, l.Top, l.Right, l.Bottom, l.Width, l.Height });
        Assert.Equal(new Rect[] { new Rect(0, 0, 4, 2), new Rect(0, 4, 4, 2) }, new Rect[] { l.Bounds, l.AbsoluteBounds });
        Assert.Equal(new Vector2[] { new Vector2(2, 3), new Vector2(0, 3), new Vector2(4, 3), new Vector2(2, 4), new Vector2(2, 2),
                new Vector2(0, 4), new Vector2(4, 4), new Vector2(0, 2), new Vector2(4, 2) },
            new Vector2[] { l.Centre, l.LeftCentre, l.RightCentre, l.TopCentre, l.BottomCentre, l.TopLeft, l.TopRight, l.BottomLeft, l.BottomRight });
    }

    [Fact]
    public void PositionIsOutsideTheElementAtEachCompassAngleElseZero() {
        LocationComponent l = (LocationComponent)mSprite("Positioned", 2, 3, 4, 2).AddComponent(typeof(LocationComponent));

        // Angles go clockwise from straight up, one step beyond an edge or corner: 0 gives top 4 +
        // 1 = 5 at x 2, and 90 gives right 4 + 1 = 5 at y 3; 360 is expected to give Vector2.zero.
        Assert.Equal(new Vector2[] { new Vector2(2, 5), new Vector2(5, 5), new Vector2(5, 3), new Vector2(5, 1), new Vector2(2, 1),
                new Vector2(-1, 1), new Vector2(-1, 3), new Vector2(-1, 5), Vector2.zero },
            Array.ConvertAll(new int[] { 0, 45, 90, 135, 180, 225, 270, 315, 360 }, angle => l.Position(angle, 1)));
    }

    [Fact]
    public void ScreenToWorldAreaIsWhatTheCameraShows() {
        mCamera();

        // Screen corner (0, 0) maps to x 1 + (0 - 64) * 0.125 = -7 and y 2 + (0 - 32) * 0.125 =
        // -2, and 128 by 64 pixels cover 16 by 8 world units.
        Assert.Equal(new Rect(-7, -2, 16, 8), Utilities.ScreenToWorldArea());
    }

    [Fact]
    public void ObjectDimentionsStartAtTheTopLeftCornerAndAreZeroWithoutASprite() {
        // Centred at (2, 0) with size 6 by 4, the top-left corner is (2 - 3, 0 + 2) = (-1, 2).
        Assert.Equal(new Rect(-1, 2, 6, 4), Utilities.ObjectDimentions(mSprite("Sprite", 2, 0, 6, 4)));
        Assert.Equal(new Rect(0, 0, 0, 0), Utilities.ObjectDimentions(null));
        Assert.Equal(new Rect(0, 0, 0, 0), Utilities.ObjectDimentions(new GameObject("NoSprite")));
    }

    [Fact]
    public void SelectObjectFindsTheColliderUnderThePointElseNull() {
        mCamera();
        GameObject box = new GameObject("Box");
        ((Collider)box.AddComponent(typeof(Collider))).bounds = new Bounds { center = new Vector3(3, 3, 0), size = new Vector3(2, 2, 2) };

        // Pixel (80, 40) maps to world (1 + 16 * 0.125, 2 + 8 * 0.125) = (3, 3), the box's centre;
        // pixel (0, 0) maps to (-7, -2), outside it.
        Assert.Same(box, Utilities.SelectObject(new Vector3(80, 40, 0)));
        Assert.Null(Utilities.SelectObject(new Vector3(0, 0, 0)));
    }

    [Fact]
    public void LevelDetailReadsTheLevelXmlElseNull() {
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        Directory.CreateDirectory("Resources");
        // The XML has no description element, so Description is expected to stay null.
        File.WriteAllText("Resources/level1.xml", "<level><name>Keep</name><mapwidth>64</mapwidth><mapheight>32</mapheight><designer>Ann</designer></level>");
        LevelDetails level = Utilities.LevelDetail("level1");

        Assert.Equal(new string[] { "Keep", "64", "32", "Ann", null },
            new string[] { level.Title, level.MapWidth, level.MapHeight, level.Developer, level.Description });
        Assert.Null(Utilities.LevelDetail("missing"));
        // Resources.Load finds no file for the missing name, so LevelDetail gives null and logs
        // the name.
        Assert.Contains("cannot find file missing", log.ToString());
    }

    [Fact]
    public void ExplosionIsDestroyedWhenItsAnimationFinishes() {
        // SendMessage runs the component's Animation_Finished, which is expected to take the
        // object out of the scene, so Find no longer returns it.
        new GameObject("Explosion").AddComponent(typeof(ObjectExplosionComponent)).gameObject.SendMessage("Animation_Finished");

        Assert.Null(GameObject.Find("Explosion"));
    }
}
