using UnityEngine;
using UnityEngine.SceneManagement;

public class Re : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Any left click reloads scene S1맵1.
            SceneManager.LoadScene("S1맵1");
        }
    }
}
