/*
 * Handles the player's attack, guard and special move from a child of the G곰돌이스크립트 object, sharing
 * its animator. Each frame Update counts down the guard cooldown. Z fires a 1-damage attack in a
 * box while airborne. X starts the special when P필살게이지's image is full. Holding Down guards if the
 * Slider has at least three times the decrease rate left. A guard that overlaps a falling object
 * pushes every live log upward, with less force the heavier they are in total, and starts a
 * 1-second cooldown. The special hides the player sprite and main camera; B발사 clears 필살기사용중 and
 * restores them.
 */
using UnityEngine;
using UnityEngine.UI;

public class T튕겨냄 : MonoBehaviour
{

    public float jumPower = 3.0f;
    public G곰돌이스크립트 곰스TG;
    public Animator 방어애니메메이터TB;
    public Rigidbody2D rigid;
    public Rigidbody2D rigid2;
    public move이동 무브이동;
    public GameObject 으앙;

    public float 가드쿨타임;

    public Transform 본인위치;
	public Vector2 BoxSize;
    public Vector2 BoxSize2;

    public GameObject 필살검격;

    public bool 필살기사용중;

    public AudioSource 타격음;


    public G가드게이지 가드게이지스크립트;
    public Slider 가드게이지양;
    public float 가드게이지증가량 = 0.005f;
    public float 가드게이지감소량 = 0.05f;



    public void Awake()
    {
        // Needs a parent with G곰돌이스크립트 whose Awake has already assigned its animator.
        곰스TG = transform.parent.GetComponent<G곰돌이스크립트>();
        방어애니메메이터TB = 곰스TG.방어애니메메이터B;
        타격음 = gameObject.GetComponent<AudioSource>();

    }


    public void Start()
    {
        // Reads the guard gauge that G가드게이지.Awake registered with GM관리자.
        가드게이지스크립트 = GM관리자.Instance().G가드스크립트;
        가드게이지양 = 가드게이지스크립트.가드;
        가드게이지증가량 = GM관리자.Instance().가드게이지증가량;
        가드게이지감소량 = GM관리자.Instance().가드게이지감소량;
    }

    public void Update()
    {
        // While the counter is non-negative it only counts down. Once it goes negative, both gauge
        // flags are cleared every frame, which lets the gauge refill.
        if (가드쿨타임 >= 0)
        {
            가드쿨타임 -= Time.deltaTime;
        }
        else
        {
            가드게이지스크립트.가드중 = false;
            가드게이지스크립트.가드쿨타임 = false;
        }

        // The "공중에있음" flag limits attacks to jumps, and attacks are blocked while the special
        // runs.
        if (Input.GetKeyDown(KeyCode.Z)&&방어애니메메이터TB.GetBool("공중에있음")&&!필살기사용중)
        {

            A공격();
            방어애니메메이터TB.SetTrigger("공격자세");
        }

        // A full gauge is required; 소모 then empties it so the next special needs a full refill.
        if ( Input.GetKeyDown(KeyCode.X) && 필살기사용중 == false && GM관리자.Instance().G필살스크립트.칼.fillAmount >= 1)
        {
            
            필살기();
            GM관리자.Instance().G필살스크립트.소모();
        }
        // Guarding needs the cooldown counter below 0, which always holds for a second after it is
        // set to 1.
        if (Input.GetKey(KeyCode.DownArrow) && 가드쿨타임 < 0 && 필살기사용중 == false)
        {
            // With a decrease rate of 0.02, guarding needs at least 0.06 on the slider. Below
            // that, a 1-second cooldown starts and the gauge is held from refilling.
            if (가드게이지양.value < 가드게이지감소량 * 3.0f)
            { 
                가드쿨타임 = 1.0f; 
                가드게이지스크립트.가드쿨타임 = true;
            }
            else
            {
                // Setting 가드쿨타임 as well keeps the gauge from refilling while the guard drains it.
                가드게이지스크립트.가드중 = true;
                가드게이지스크립트.가드쿨타임 = true;
                방어애니메메이터TB.SetBool("가드중", true);

                A가드();
            }
        }

        else
		{
            // Any frame the guard condition fails drops the guard pose and stops the drain.
            방어애니메메이터TB.SetBool("가드중", false);
            가드게이지스크립트.가드중 = false;
		}
			
    }

    public void OnTriggerStay2D(Collider2D Collider)
    {

    }
    public void 튕겨냄()
    {
        // 튕겨냄힘 sums 무게 over every live log. Each log is then launched with jumPower minus a
        // quarter of that sum: jumPower 3 and five logs of weight 1 give 3 - 1.25 = 1.75. A total
        // above 4 × jumPower points the impulse downward.
        float 튕겨냄힘 = 0.0f;

        for (int i = 0; i < G관리합네다.Instance().생성할갯수; i++)
        {
            // Destroyed logs compare equal to null in Unity, so they are skipped.
            if (G관리합네다.Instance().통나무들[i] != null)
            {
                튕겨냄힘 += G관리합네다.Instance().통나무들[i].GetComponent<move이동>().무게;


            }



        }


        for (int i = 0;i < G관리합네다.Instance().생성할갯수; i++)
        {
            if (G관리합네다.Instance().통나무들[i] != null)
            {
                rigid2 = G관리합네다.Instance().통나무들[i].GetComponent<Rigidbody2D>();
                // Zeroing velocity first makes the launch independent of the log's current fall
                // speed.
                rigid2.velocity = Vector2.zero;
                rigid2.AddForce(Vector2.up * (jumPower - 튕겨냄힘/4), ForceMode2D.Impulse);

            }






        }
        rigid2 = null;
    }

    public void A공격()
    {
        
		// With angle 0, the call collects every collider in the axis-aligned BoxSize box centred
		// on 본인위치.
		Collider2D[] checker1 = Physics2D.OverlapBoxAll(본인위치.position, BoxSize, 0);

		foreach (Collider2D collider in checker1)
		{
			if (collider.tag == "낙하오브젝트")
			{
				collider.GetComponent<move이동>().공격받음(1);
			}
		}
	}
    public void A가드()
	{


        Collider2D[] checker1 = Physics2D.OverlapBoxAll(본인위치.position, BoxSize2, 0);
        foreach (Collider2D collider in checker1)
        {
            // 튕겨냄 runs once per overlapping log. Because it zeroes velocity before each impulse,
            // repeated runs in one frame give the same result as one.
            if (collider.tag == "낙하오브젝트")
            {
                튕겨냄();
                가드쿨타임 = 1;
                
            }
        }
    }
        /// <summary>
        /// Draws the attack and guard boxes in the editor so their sizes can be tuned.
        /// </summary>
        private void OnDrawGizmos()
		{
			Gizmos.color = Color.blue;

			Gizmos.DrawWireCube(본인위치.position, BoxSize);
			Gizmos.DrawWireCube(본인위치.position, BoxSize2);
		}

	public void 필살기()
	{
        // The flag blocks Z attacks, further specials and guarding until B발사 clears it.
        필살기사용중 = true;
        방어애니메메이터TB.SetBool("공격자세", false);
        G관리합네다.Instance().곰돌이스프라이트.enabled = false;
        Instantiate(필살검격, transform.localPosition, Quaternion.Euler(0, 0, 180));
        G관리합네다.Instance().메인카메라.enabled =false ;
        
	}


}
