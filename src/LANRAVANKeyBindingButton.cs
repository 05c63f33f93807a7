/// <summary>
/// Clicking the object stores its ButtonNumber in LANRAVANKeyBindings.KeyToChange.
/// </summary>
[System.Serializable]
public class LANRAVANKeyBindingButton : UnityEngine.MonoBehaviour
{
	public int ButtonNumber;

    public virtual void OnMouseDown()
    {
        LANRAVANKeyBindings.KeyToChange = this.ButtonNumber;
    }
}
