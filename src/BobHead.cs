/// <summary>
/// Moves the object's local height along a sine wave around midpoint while movement input is held,
/// and snaps it back to midpoint when the input stops.
/// </summary>
[System.Serializable]
public class BobHead : UnityEngine.MonoBehaviour {
    private float timer;
    public float bobbingSpeed;
    public float bobbingAmount;
    public float midpoint;
    public BobHead() {
        this.bobbingSpeed = 0.18f;
        this.bobbingAmount = 0.2f;
        this.midpoint = 2f;
    }

    public virtual void Update() {
        float x = 0;
        float xv = UnityEngine.Input.GetAxis("Horizontal");
		float yv = UnityEngine.Input.GetAxis("Vertical");
		// Releasing both axes resets the phase, so the next movement starts the wave again from
		// zero.
		if (UnityEngine.Mathf.Abs(xv)==0 && UnityEngine.Mathf.Abs(yv)==0)
			this.timer = 0;
		else 
		{
			// The sine uses the phase from before this frame's step; 6.2831855 is 2π, so wrapping
			// keeps the float small without changing the wave.
			x = UnityEngine.Mathf.Sin(this.timer);
			this.timer = this.timer+this.bobbingSpeed;
			if (this.timer>6.2831855f) 
				this.timer = this.timer-6.2831855f;
		}
		if (x!=0) 
		{
			float bobbingAmount = x*this.bobbingAmount;
			// Stronger input gives a larger bob. For example, at the wave's peak with both axes at
			// 0.6, the sum 1.2 clamps to 1, giving y = 2 + 0.2 = 2.2.
			float waveSlice = UnityEngine.Mathf.Abs(xv)+UnityEngine.Mathf.Abs(yv);
			waveSlice = UnityEngine.Mathf.Clamp(waveSlice, 0, 1f);
			bobbingAmount = waveSlice*bobbingAmount;
			UnityEngine.Vector3 localPosition = this.transform.localPosition;
			localPosition.y = this.midpoint+bobbingAmount;
			this.transform.localPosition = localPosition;
		}
		else 
		{
			UnityEngine.Vector3 localPosition = this.transform.localPosition;
			localPosition.y = this.midpoint;
			this.transform.localPosition = localPosition;
		}
    }
}
