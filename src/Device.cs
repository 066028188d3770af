using System.IO;

/// <summary>
/// The player's data saved on this device, in one file: the chosen hero as one byte.
/// </summary>
public class Device {
    private string mPath;
    private byte mHero;

    public Device(string path) {
        mPath = path;
    }

    public bool Exists() {
        return File.Exists(mPath);
    }

    public void Reset(byte hero) {
        mHero = hero;
    }

    public void Save() {
        File.WriteAllBytes(mPath, new byte[] { mHero });
    }
}
