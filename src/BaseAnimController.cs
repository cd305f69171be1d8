using UnityEngine;

/// <summary>
/// Base of the animation test controllers: takes the Animator at Start and draws the buttons from OnGUI.
/// </summary>
public class BaseAnimController : MonoBehaviour
{
    protected Animator _anim;

    void Start()
    {
        _anim = GetComponent<Animator>();
    }

    void OnGUI()
    {
        BaseButtons();
    }

    /// <summary>
    /// Subclasses add their buttons here. Nothing names any base button, so none is drawn.
    /// </summary>
    protected virtual void BaseButtons()
    {
    }
}
