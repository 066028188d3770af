using System;
using UnityEngine;

/// <summary>
/// A hero's button: raises Click with its ButtonType when pressed.
/// </summary>
public class CharacterButtonComponent : MonoBehaviour {
    public ButtonTypes ButtonType;

    public event EventHandler<ClickedEventArgs> Click;

    /// <summary>
    /// Sent by Unity when the object's collider is pressed.
    /// </summary>
    void OnMouseDown() {
        if (Click != null) {
            ClickedEventArgs e = new ClickedEventArgs();
            e.ButtonType = ButtonType;
            Click(this, e);
        }
    }
}
