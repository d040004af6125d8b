/*
 * Base dialog: both yes and no hide its object unless a subclass overrides them.
 */
using UnityEngine;

public abstract class YesNoDialog : MonoBehaviour
{
    // Either button closes the dialog.
    public virtual void OnYesClick()
    {
        gameObject.SetActive(false);
    }

    public virtual void OnNoClick()
    {
        gameObject.SetActive(false);
    }
}
