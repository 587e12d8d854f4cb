/*
 * Holds a falling log's health, damage, weight and score, and handles hits. Start copies HP into
 * 최대HP, so HP must be set before Start runs, as G관리합네다 does right after Instantiate. 공격받음
 * subtracts the damage. At zero or below, the log plays the break sound, feeds the special gauge
 * unless the special is active, adds score and resets the spawn timer. It then hides the bar,
 * spawns its effect and destroys itself. Otherwise it shows and updates the bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class move이동 : MonoBehaviour
{
    public float HP = 1.0f;
    public float 최대HP = 1.0f;
    public int 데미지 = 1;
    public float 무게 = 1.0f;
    public int 점수 = 1;

    public float jumPower;
    public Rigidbody2D rigid;
    public Transform 자기위치;
    public float 속도;
    public Transform target;
    public ParticleSystem 자기이펙트;
        
    
    // Start is called before the first frame update
    void Start()
    {
        최대HP = HP;
        자기위치 = gameObject.transform;
        rigid = gameObject.GetComponent<Rigidbody2D>();

	}

    public void 공격받음(int D데미지)
	{
        // On the first hit, the bar snaps to full before easing, so it starts from this log's full
        // health.
        if(HP == 최대HP)
        {
            G관리합네다.Instance().G체력바스크립트.앙.fillAmount = 1.0f;
        }


        HP -= D데미지;

        if(HP <= 0)
        {

            G관리합네다.Instance().소리플레이(2);

            if (GM관리자.Instance().G튕겨냄스크립트.필살기사용중 == false)
			{
                GM관리자.Instance().G필살스크립트.증가();
            }
            G관리합네다.Instance().점수증가(점수);
			G관리합네다.Instance().생성타이머 = 3.0f;

			G관리합네다.Instance().체력바알파.alpha = 0.0f;

			// The effect is placed at z -5 and keeps the prefab's rotation.
			Instantiate(자기이펙트, new Vector3(transform.position.x, transform.position.y, -5), 자기이펙트.gameObject.transform.rotation);


			Destroy(gameObject);
		}
        else
		{
            G관리합네다.Instance().체력바알파.alpha = 1.0f;

            G관리합네다.Instance().소리플레이(1);
            G관리합네다.Instance().G체력바스크립트.인터라이징(최대HP, HP);
        }


	}

    public void Update()
    {

       
    }
    
}
