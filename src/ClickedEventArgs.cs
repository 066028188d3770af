/*
 * Carries which hero was pressed when a button raises Click.
 */
using System;

public class ClickedEventArgs : EventArgs {
    public ButtonTypes ButtonType;
}
