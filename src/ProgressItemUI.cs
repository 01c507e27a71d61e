/*
 * Shows a count by switching on the first value objects in objs, like a segmented bar.
 */
using UnityEngine;

public class ProgressItemUI : MonoBehaviour
{


    public GameObject[] objs;


    public void SetValue(int value)
    {

        for (int i = 0; i < objs.Length; i++)
        {

            if (objs[i] != null)
            {

                objs[i].SetActive(false);
            }

        }

        // Values above objs.Length are capped, and zero or negative leaves all hidden.
        for (int i = 0; i < value; i++)
        {

            if (i < objs.Length)
            {

                if (objs[i] != null)
                {
                    objs[i].SetActive(true);
                }

            }
        }
    }

}
