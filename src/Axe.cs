/*
 * Adds an Atack_1 GUI button under the base class's buttons that fires the animator trigger named
 * by _atack_1.
 */
using UnityEngine;

public class Axe : BaseAnimController
{
    [SerializeField]
    private string _atack_1;
    /// <summary>
    /// Draws the base buttons first, then this one at (10, 130), 100 by 50 pixels.
    /// </summary>
    protected override void BaseButtons()
    {
        base.BaseButtons();
        if (GUI.Button(new Rect(10, 130, 100, 50), "Atack_1"))
        {
            _anim.SetTrigger(_atack_1 );
        }
    }
}
