using UnityEngine;
using UnityEngine.UI;

public class TextScore_Script : MonoBehaviour
{
    public static TextScore_Script current;
    // Use this for initialization
    void Start()
    {
        current = this;

    }

    // Update is called once per frame
    void Update()
    {
             // The label is rewritten every frame; format "0" shows the score as a whole number.
             GetComponent<Text> ().text = SharedValeo_Script.totalscor.ToString ("0");
	}
}
