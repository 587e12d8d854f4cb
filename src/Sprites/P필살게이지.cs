/*
 * Tracks the special-move gauge as an Image fill. Each 증가 adds 0.1; once full, it shows 엑스키 and
 * turns the image white. 소모 empties the gauge, hides the key and greys the image again.
 */
using UnityEngine;
using UnityEngine.UI;
public class P필살게이지 : MonoBehaviour
{
    public Image 칼;

    public GameObject 엑스키;

    public void Start()
    {
        GM관리자.Instance().G필살스크립트 = gameObject.GetComponent<P필살게이지>();
        칼 = gameObject.GetComponent<Image>();
    }

    public void 증가()
    {

        칼.fillAmount += 0.1f;

        if(칼.fillAmount >= 1.0f)
		{
			엑스키.SetActive(true);
		}

        if(칼.fillAmount >= 1.0f)
        {
            칼.color = new Color(1f, 1f, 1f);
        }
    }

    public void 소모()
    {
        칼.fillAmount = 0.0f;
        엑스키.SetActive(false);
        칼.color = new Color(0.5568628f, 0.5568628f, 0.5568628f);
    }
    

   
}
