using UnityEngine;

public class C카메라고정 : MonoBehaviour
{

    void Start()
    {
        Camera myCamera = this.gameObject.GetComponent<Camera>();
        Rect newRect = myCamera.rect;

        float wantedWidth = (((float)Screen.width / (float)Screen.height) / (9.0f / 16.0f));  
        float illWidth = 1.0f / wantedWidth;

        if (wantedWidth < 1.0f)
        {
            newRect.height = wantedWidth;
            newRect.y = (1.0f - wantedWidth) / 2.0f;
        }

        else
        {
            newRect.width = illWidth;
            newRect.x = (1.0f - illWidth) / 2.0f;
        }
        myCamera.rect = newRect;
    }

    void OnPreCull() => GL.Clear(true, true, Color.black);

}
