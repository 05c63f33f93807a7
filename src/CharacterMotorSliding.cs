/// <summary>
/// Serializable settings group for sliding: an on switch, a speed of 15, and two control factors
/// that default to 1 and 0.4.
/// </summary>
[System.Serializable]
public class CharacterMotorSliding {
    public bool enabled;
    public float slidingSpeed;
    public float sidewaysControl;
    public float speedControl;
    public CharacterMotorSliding() {
        this.enabled = true;
        this.slidingSpeed = 15;
        this.sidewaysControl = 1f;
        this.speedControl = 0.4f;
    }
}
