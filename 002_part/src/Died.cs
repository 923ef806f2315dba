/*
 * Waits two seconds after starting, restores the normal time scale, then loads the Menu scene.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Died : MonoBehaviour
{
    public Died()
    {
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        Time.timeScale = 1;
        Application.LoadLevel("Menu");
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
