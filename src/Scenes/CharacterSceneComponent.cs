/*
 * Turns four named scene objects into character-selection buttons and, on a click, records the
 * chosen type and moves to the game scene. Awake attaches a button component to each object it
 * finds, tags the button with its type and routes every click to one shared handler.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Scenes {
    public class CharacterSceneComponent : SceneComponent {

        #region Methods

        override public void Awake() {
            base.Awake();

            GameObject obj = null;
            CharacterButtonComponent component = null;

            obj = GameObject.Find("ThorInterface");

            // An object missing from the scene is skipped silently, so fewer than four buttons may
            // exist.
            if(obj != null) {
                component = (CharacterButtonComponent)obj.AddComponent(typeof(CharacterButtonComponent));
                component.ButtonType = ButtonTypes.Warrior;
                component.Click += mComponent_Click;
            }

            obj = GameObject.Find("ThyraInterface");

            if (obj != null) {
                component = (CharacterButtonComponent)obj.AddComponent(typeof(CharacterButtonComponent));
                component.ButtonType = ButtonTypes.Valkyrie;
                component.Click += mComponent_Click;
            }

            obj = GameObject.Find("MerlinInterface");

            if (obj != null) {
                component = (CharacterButtonComponent)obj.AddComponent(typeof(CharacterButtonComponent));
                component.ButtonType = ButtonTypes.Wizard;
                component.Click += mComponent_Click;
            }

            obj = GameObject.Find("ElfInterface");

            if (obj != null) {
                component = (CharacterButtonComponent)obj.AddComponent(typeof(CharacterButtonComponent));
                component.ButtonType = ButtonTypes.Elf;
                component.Click += mComponent_Click;
            }
        }

        private void mComponent_Click(object sender, ClickedEventArgs e) {
            // The type is stored only when no saved device data exists yet; if it does, the click
            // leaves it unchanged and still loads GameScene.
            if (!Project.Device.Exists()) {
                Debug.Log("Saving Device.dat");
                Project.Device.Reset((byte)e.ButtonType);
                Project.Device.Save();
            }

            SceneManager.LoadScene("GameScene");
        }

        #endregion
    }
}
