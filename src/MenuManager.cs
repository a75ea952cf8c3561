using UnityEngine;

/// <summary>
/// Cycles through a menu by showing only the button at index `Moment`. The "Menu" axis steps it at
/// most once every `delay` frames, and it wraps at both ends.
/// </summary>
public class MenuManager : MonoBehaviour {
    public GameObject[] Buttons;
    public int change = 1, Moment;
    public float delay = 30;
    int MD;
    private void Update()
    {
        // `MD` counts frames. With `delay` 30, a held input steps once every 31 frames.
        if (MD >= delay)
        {
            // Subtracting means a positive axis moves to the lower index.
            Moment -= (int)Input.GetAxisRaw("Menu");
            MD = 0;
        }
        else
        {
            MD++;
        }

        if (Moment >= Buttons.Length)
        {
            Moment = 0;
        }
        else if (Moment < 0)
        {
            Moment = Buttons.Length - 1;
        }

        // `change` starts at 1 while `Moment` starts at 0, so the first frame always shows button
        // 0 and hides the others.
        if (change != Moment)
        {
            Buttons[Moment].SetActive(true);
            for (int i = 0; i < Buttons.Length; i++)
            {
                if (i != Moment)
                {
                    Buttons[i].SetActive(false);
                }
            }
            change = Moment;
        }
    }
}
