using UnityEngine;

public class TheAI : MonoBehaviour {

	public string stringToEdit = "Hello World";
	public string SolidText;
	public string Text;
	public string[] TextBlocks;
	public int WordCount;

	void Update () {
		SolidText = "" +TextBlocks[0]+TextBlocks[1]+TextBlocks[2]+TextBlocks[3]+TextBlocks[4]+TextBlocks[5]+TextBlocks[6];

		if (Input.GetKeyDown(KeyCode.Space) && WordCount < TextBlocks.Length)
		{
		TextBlocks[WordCount] = " "+Text;
		WordCount=WordCount+1;
		Text = string.Empty;
		}
			
		foreach (char singleChar in Input.inputString) {
			if (singleChar == '\b') { // backspace
				if (Text.Length != 0)
				{
					Text = Text.Substring(0, Text.Length - 1);
				}
			}
				// If the keystroke is return or enter then print to the console
			else if ((singleChar == '\n') || (singleChar == '\r')) { // enter/return
				print("User entered his name: " + SolidText);
			}
				// otherwise append the keystroke to the imput string
			else {
				Text += singleChar;
			}
		}
	}
	
	//Makes a display box in the output area so you can see what was entered.
	void OnGUI () {
		GUI.Box (new Rect (100,100,300,50), SolidText);
	}
}
