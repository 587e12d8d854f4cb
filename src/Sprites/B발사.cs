/*
 * Moves its object down 0.2 units each physics step and deals 10 damage to every "낙하오브젝트" it
 * touches. After 시한부인생 seconds it clears T튕겨냄's 필살기사용중, turns the player sprite and main camera
 * back on, and destroys itself.
 */
using UnityEngine;

public class B발사 : MonoBehaviour
{
    public float 시한부인생 = 0.5f;
    // Start is called before the first frame update
    private void Start()
    {

    }
    public void OnTriggerEnter2D(Collider2D Collider)
    {
        if (Collider.gameObject.tag == "낙하오브젝트")
        {

            Collider.GetComponent<move이동>().공격받음(10);

        }

    }
    public void FixedUpdate()
    {
        transform.Translate(0, - 0.2f, 0);
    }


    public void Update()
    {
        시한부인생-= Time.deltaTime;
        if(시한부인생 <= 0.0f)
        {
            GM관리자.Instance().G튕겨냄스크립트.필살기사용중 = false;
            G관리합네다.Instance().곰돌이스프라이트.enabled = true;
            G관리합네다.Instance().메인카메라.enabled = true;
            Destroy(gameObject);

        }
    }
}
