/*
 * On collision with a falling object, subtracts that object's 데미지 from the lives kept by G관리합네다.
 */
using UnityEngine;

public class K깔림 : MonoBehaviour
{
    
    public void OnCollisionEnter2D(Collision2D collision)
    {
        
        if (collision.gameObject.tag == "낙하오브젝트")
        {
            G관리합네다.Instance().체력감소(collision.gameObject.GetComponent<move이동>().데미지);
        }
    }
}
