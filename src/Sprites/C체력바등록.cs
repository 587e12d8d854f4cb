/*
 * Drives a filled UI Image as a health bar. Callers pass a maximum and a current value through
 * 인터라이징. The MyCurrentValue setter clamps the value to 0..MyMaxValue and stores the ratio in
 * currentFill. Update then eases the image's fillAmount toward that ratio each frame. Awake
 * registers the CanvasGroup and this component with G관리합네다 so other scripts can reach them.
 */
using UnityEngine;
using UnityEngine.UI;

public class C체력바등록 : MonoBehaviour
{
    public float MyMaxValue { get; set; }

    public float currentFill;

    public float currentValue;
    public float MyCurrentValue
    {
        get
        {
            return currentValue;
        }
        set
        {

            if (value > MyMaxValue)
            {
                currentValue = MyMaxValue;
            }
            else if (value < 0)
            {
                currentValue = 0;
            }
            else
            {
                currentValue = value;
            }

            // With max 20, a value of 25 clamps to 20 and gives 1, and a value of 5 gives 0.25.
            currentFill = currentValue / MyMaxValue;

        }
    }
    public Image 앙;

    public void Awake()
    {
        G관리합네다.Instance().체력바알파 = gameObject.GetComponent<CanvasGroup>();
        G관리합네다.Instance().G체력바스크립트 = gameObject.GetComponent<C체력바등록>();
    }


    void Start()
    {
        앙 = gameObject.GetComponent<Image>();        
    }

    // Update is called once per frame
    void Update()
    {

        if (currentFill != 앙.fillAmount)
            {
                앙.fillAmount = Mathf.Lerp(앙.fillAmount, currentFill, Time.deltaTime * 6);
            }
    }

    public void 인터라이징(float maxValue, float currentValue)
    {
        // The max must be set first because the MyCurrentValue setter clamps against it.
        MyMaxValue = maxValue;
        MyCurrentValue = currentValue;
    }
}
