/*
 * Sets both child TextMesh components to text on Start, fades them together through OnUpdate, and
 * destroys the object when OnAnimationComplete is called.
 */
using UnityEngine;

public class BonusText : MonoBehaviour
{
    private TextMesh[] textMeshs;
    public string text;
	// Use this for initialization
	void Start ()
    {
        textMeshs = this.GetComponentsInChildren<TextMesh>();
        // Needs at least two TextMesh children, and any beyond the first two are ignored.
        textMeshs[0].text = this.text;
        textMeshs[1].text = this.text;
	}
	//Call when animation finished
	public void OnAnimationComplete()
    {
        Destroy(gameObject);
    }
	//value from 0 to 1
	public void OnUpdate(float value)
    {
        // Only alpha changes and RGB is kept.
        textMeshs[0].color = new Color(textMeshs[0].color.r, textMeshs[0].color.g, textMeshs[0].color.b, value);
        textMeshs[1].color = new Color(textMeshs[1].color.r, textMeshs[1].color.g, textMeshs[1].color.b, value);
    }
}
