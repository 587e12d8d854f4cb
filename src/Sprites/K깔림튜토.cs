/*
 * Shows the tutorial hint while a falling object touches this object and hides it when contact
 * ends. 참값 makes each show pair with one hide. After 20 seconds it destroys the hint and removes
 * this component, so later collisions no longer affect it.
 */
using UnityEngine;

public class K깔림튜토 : MonoBehaviour
{
    public float 제거타이머;
    public bool 참값;
   
    
    // Start is called before the first frame update
    public void Start()
    {
        제거타이머 = 20.0f;
        참값 = false;
    }

    public void Update()
    {
        제거타이머 -= Time.deltaTime;

        if (제거타이머 <= 0.0f)
        {
            Destroy(G관리합네다.Instance().튜토방향키아래);
            Destroy(gameObject.GetComponent<K깔림튜토>());
        }
    }


    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (참값 == false)
        {
            if (collision.gameObject.tag == "낙하오브젝트")
            {
                G관리합네다.Instance().튜토방향키아래.SetActive(true);
                참값 = true;

            }
        }
    }
    public void OnCollisionExit2D(Collision2D collision)
    {
        if (참값 == true)
        {
            if (collision.gameObject.tag == "낙하오브젝트")

            {
                G관리합네다.Instance().튜토방향키아래.SetActive(false);
                참값 = false;
            }
        }
    }
}
