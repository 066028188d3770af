/// <summary>
/// A level's details, as read from its XML by Utilities.LevelDetail.
/// </summary>
public class LevelDetails {
    public string Title;
    public string MapWidth;
    public string MapHeight;
    public string Developer;
    public string Description;
}
