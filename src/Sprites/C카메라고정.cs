/*
 * Shrinks the camera viewport to a centred 9:16 area and clears the whole screen to black before
 * culling, so the bars outside it stay black.
 */
using UnityEngine;

public class C카메라고정 : MonoBehaviour
{

    void Start()
    {
        Camera myCamera = this.gameObject.GetComponent<Camera>();
        Rect newRect = myCamera.rect;

        float scaleHeight = (((float)Screen.width / Screen.height) / (9.0f / 16.0f));  
        float scaleWidth = 1.0f / scaleHeight;

        // A 1080x2400 screen gives 0.45 / 0.5625 = 0.8, so the height becomes 0.8 with y at 0.1.
        if (scaleHeight < 1.0f)
        {
            newRect.height = scaleHeight;
            newRect.y = (1.0f - scaleHeight) / 2.0f;
        }

        else
        {
            newRect.width = scaleWidth;
            newRect.x = (1.0f - scaleWidth) / 2.0f;
        }
        myCamera.rect = newRect;
    }

    void OnPreCull() => GL.Clear(true, true, Color.black);

}
