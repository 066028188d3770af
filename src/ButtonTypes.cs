/// <summary>
/// The heroes; saved as a byte, so values stay within 0-255.
/// </summary>
public enum ButtonTypes {
    Warrior,
    Valkyrie,
    Wizard,
    Elf
}
