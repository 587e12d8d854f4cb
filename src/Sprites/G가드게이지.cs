/*
 * Drives the guard Slider. While 가드중 is set, the bar drains toward 0 by 감소량. Otherwise it refills
 * toward 1 by 증가량 unless 가드쿨타임 holds it. T튕겨냄 sets both flags, and the rates are copied from GM관리자
 * in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class G가드게이지 : MonoBehaviour
{
    

    public Slider 가드;
    public float 증가량 =0.01f;
    public float 감소량 = 0.03f;
    

    public bool 가드중;
    public bool 가드쿨타임;



    public void Awake()
    {
        GM관리자.Instance().G가드스크립트 = gameObject.GetComponent<G가드게이지>();

        
        가드 = gameObject.GetComponent<Slider>();
        가드.value = 1f;
    }

    public void Start()
    {
        증가량 = GM관리자.Instance().가드게이지증가량;
        감소량 = GM관리자.Instance().가드게이지감소량;
    }


    public void Update()
    {
        if (가드중==false)
        {
            if (가드쿨타임==false)
            {

                // Scaling by deltaTime over fixedDeltaTime makes the rate per physics step: at
                // 0.005 with a 0.02 s step, the bar refills 0.25 per second.
                가드.value = Mathf.MoveTowards(가드.value, 1f, 증가량 * Time.deltaTime / Time.fixedDeltaTime);

                
            }

        }
        else
        {
            가드.value = Mathf.MoveTowards(가드.value, 0f, 감소량 * Time.deltaTime / Time.fixedDeltaTime);
        }
    }
}
