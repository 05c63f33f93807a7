/// <summary>
/// Plain data for one chat line; new entries start with empty text and are marked mine.
/// </summary>
[System.Serializable]
public class ChatEntry {
    public string sender;
    public string text;
    public bool mine;
    public ChatEntry() {
        this.sender = string.Empty;
        this.text = string.Empty;
        this.mine = true;
    }
}
