using UnityEngine;

namespace Scenes {
    /// <summary>
    /// Base of each scene's component: sets up what the scene's objects use.
    /// </summary>
    public class SceneComponent : MonoBehaviour {

        /// <summary>
        /// Creates the device data for Device.dat the first time a scene wakes.
        /// </summary>
        virtual public void Awake() {
            if (Project.Device == null) {
                Project.Device = new Device(Application.persistentDataPath + "/Device.dat");
            }
        }
    }
}
