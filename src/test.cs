using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class test : MonoBehaviour
{
    public TextAsset textFile;
    public string[] DialogLines;
    private bool SetUpChat = true;
    private int SetUpChatCN = 2;
    private bool SetUpChatHighlighting = false;
    private int SectionsGoneThrough = 0;
    public int[] TextSections;
    
    public virtual void Start()
    {
        if (textFile)
        {
            DialogLines = (textFile.text).Split("\n"[0]);
        }
    }
    
    public virtual void Update()
    {
        if (SetUpChat)
        {
            // The scan stops one line short of the end. For the lines A, B, A, p, q, B, z, index 2
            // opens a section and index 5 closes it, which stores 3 and 4 in TextSections[0] and
            // TextSections[1].
            if ((DialogLines).Length > SetUpChatCN + 1)
            {
                if (DialogLines[SetUpChatCN] == DialogLines[0])
                {
                    SetUpChatHighlighting = true;
                    TextSections[0 + (SectionsGoneThrough * 2)] = SetUpChatCN + 1;
                }
                if (SetUpChatHighlighting && (DialogLines[SetUpChatCN] == DialogLines[1]))
                {
                    TextSections[1 + (SectionsGoneThrough * 2)] = SetUpChatCN - 1;
                    SectionsGoneThrough += 1;
                    SetUpChatHighlighting = false;
                }
                SetUpChatCN += 1;
            }
            else
            {
                SetUpChat = false;
            }
        }
    }
}
