/*
 * Loads the scene "S1맵1" when the left mouse button is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Start : MonoBehaviour
{
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            SceneManager.LoadScene("S1맵1");
        }
    }
}
