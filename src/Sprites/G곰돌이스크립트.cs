/*
 * Controls the player's jump and landing, and shows or hides the 검기 object. FixedUpdate casts a
 * ray straight up against the "오브젝트" layer. While Up is held, the player jumps if nothing is
 * overhead, or if a falling object is overhead at 1.3 units or more. In both cases the animator's
 * "공중에있음" flag must be clear. A jump zeroes velocity, applies an impulse, sets that flag and moves
 * the object to layer 10. Touching "바닥" clears the flag, resets the "공격자세" trigger and returns the
 * object to layer 9. Awake registers the component with GM관리자.
 */
using UnityEngine;

public class G곰돌이스크립트 : MonoBehaviour
{
    public float jumPower = 3.0f;
    public Animator 방어애니메메이터B;
    public Rigidbody2D rigid;
    public GameObject 검기;
    


    public void Awake() {
        방어애니메메이터B = gameObject.GetComponent<Animator>();
        방어애니메메이터B.SetBool("클릭", false);
        GM관리자.Instance().G곰돌이스크립트GM관리 = gameObject.GetComponent<G곰돌이스크립트>();

    }

    public void OnTriggerEnter2D(Collider2D Collider)
    {
        // Only while airborne on layer 10 does touching a falling object stop the player's motion.
        if (Collider.CompareTag("낙하오브젝트")&&gameObject.layer == 10)
        {
            rigid.velocity = Vector2.zero;//찍히면 낙하 막기
        }
        if (Collider.CompareTag("바닥"))
        {
            자세정비();
            방어애니메메이터B.SetBool("공중에있음", false);
            gameObject.layer = 9;
            }

    }

    public void FixedUpdate()
    {
        // The ray reaches 9999 units, so any object above the player on that layer counts, however
        // high.
        RaycastHit2D rayHit = Physics2D.Raycast(rigid.position, Vector3.up, 9999, LayerMask.GetMask("오브젝트"));

        if (Input.GetKey(KeyCode.UpArrow))
        {
            if (rayHit.collider != null && rayHit.collider.CompareTag("낙하오브젝트"))
            {
                // Closer than 1.3 units, the flag is set and blocks the jump check below. The else
                // branch then clears it in the same step, so the block is checked again on every
                // step.
                if (rayHit.distance < 1.3f)
                {
                    방어애니메메이터B.SetBool("점프불가능지대", true);
                }
                if (!방어애니메메이터B.GetBool("공중에있음") && !방어애니메메이터B.GetBool("점프불가능지대"))
                {


                    // Zeroing velocity first makes every jump the same height, whatever the
                    // current fall speed.
                    rigid.velocity = Vector2.zero;
                    rigid.AddForce(Vector2.up * jumPower, ForceMode2D.Impulse);
                    방어애니메메이터B.SetTrigger("점프");
                    방어애니메메이터B.SetBool("공중에있음", true);
                    gameObject.layer = 10;


                }
                else
                {
                    방어애니메메이터B.SetBool("점프불가능지대", false);
                }
            }

            // With nothing overhead the jump needs only the player to be grounded. A hit on an
            // object without the falling tag allows no jump at all.
            if (rayHit.collider == null && !방어애니메메이터B.GetBool("공중에있음"))
            {
                rigid.velocity = Vector2.zero;
                rigid.AddForce(Vector2.up * jumPower, ForceMode2D.Impulse);
                방어애니메메이터B.SetTrigger("점프");
                방어애니메메이터B.SetBool("공중에있음", true);
                gameObject.layer = 10;
            }

        }



    }
    public void Update()
    {




    }

    public void 자세정비()
    {
        방어애니메메이터B.ResetTrigger("공격자세");
    }

	public void 검기생성()
	{
		검기.SetActive(true);
	}

	public void 검기제거()
	{
		검기.SetActive(false);
	}

}
