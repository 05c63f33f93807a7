/// <summary>
/// Lowercases seven typed words every frame and tags each one that matches a vocabulary word with
/// that word's type number. Rather than looping over the vocabulary, it checks a single entry per
/// frame, indexed by CV. A coroutine steps CV onward about every 0.02 seconds, and the IncreaseCV
/// flag keeps only one such coroutine running at a time.
/// </summary>
[System.Serializable]
public class AI : UnityEngine.MonoBehaviour {
    public string[] InputText;
    public string[] RT;
    public int[] RTValue;
    public UnityEngine.GameObject DescText;
    public string[] Response;
    private int CV;
    private bool IncreaseCV;
    public string[] KnownWords;
    public int[] WordType;

    public AI() {
        this.IncreaseCV = true;
    }

    /// <summary>
    /// CV wraps to zero after the last word: with three known words it runs 0, 1, 2, 0, so
    /// KnownWords needs at least one entry.
    /// </summary>
    public virtual System.Collections.IEnumerator CVIncrease() {
		if (this.CV+1<this.KnownWords.Length) 
			this.CV = this.CV+1;
		else 
			this.CV = 0;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		this.IncreaseCV = true;
	}

    public virtual void Update() {
		if (this.IncreaseCV) {
			this.StartCoroutine_Auto(this.CVIncrease());
			this.IncreaseCV = false;
		}
		// InputText, RT and RTValue each need at least seven entries, and WordType must be as long
		// as KnownWords, since CV indexes both.
		this.RT[0] = this.InputText[0].ToLower();
		this.RT[1] = this.InputText[1].ToLower();
		this.RT[2] = this.InputText[2].ToLower();
		this.RT[3] = this.InputText[3].ToLower();
		this.RT[4] = this.InputText[4].ToLower();
		this.RT[5] = this.InputText[5].ToLower();
		this.RT[6] = this.InputText[6].ToLower();
		if (this.RT[0]==this.KnownWords[this.CV]) 
			this.RTValue[0] = this.WordType[this.CV];
		if (this.RT[1]==this.KnownWords[this.CV]) 
			this.RTValue[1] = this.WordType[this.CV];
		if (this.RT[2]==this.KnownWords[this.CV]) 
			this.RTValue[2] = this.WordType[this.CV];
		if (this.RT[3]==this.KnownWords[this.CV]) 
			this.RTValue[3] = this.WordType[this.CV];
		if (this.RT[4]==this.KnownWords[this.CV]) 
			this.RTValue[4] = this.WordType[this.CV];
		if (this.RT[5]==this.KnownWords[this.CV]) 
			this.RTValue[5] = this.WordType[this.CV];
		if (this.RT[6]==this.KnownWords[this.CV]) 
			this.RTValue[6] = this.WordType[this.CV];
    }
}
