/*
 * Runs the play session: it spawns waves of falling logs, keeps score and lives, and plays hit
 * sounds. Other scripts reach it through the lazily found Instance(). Each call to 생성함수 raises 난이도
 * by one. Levels 5 through 30 in steps of five spawn one boss log. Other levels stack 난이도 logs of
 * randomly picked types upward from 생성위치 and build a matching set of AudioSources. Update retries
 * spawning every 3 seconds while the upward ray finds no object, and hides the entry wall when its
 * timer runs out. move이동 reports kills through 점수증가 and 소리플레이, and K깔림 reports hits through 체력감소.
 * Reaching zero lives shows the end screen and stops time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class G관리합네다 : MonoBehaviour
{
    public Transform 생성위치;
    public GameObject 통나무이끼;
    public GameObject 통나무일반;
    public GameObject 통나무일반2;
    public GameObject 통나무보스;
    public GameObject 통나무파티클프리팹1;

    public static G관리합네다 instance;

    public float 입장벽시간 = 3.0f;
    public float 생성타이머;
    public int 생명력 = 3;
	public int 난이도;
    public int 생성할갯수 = 1;

    public GameObject 입장벽;
    public T튕겨냄 막기무게;
    public Camera 메인카메라;
    public SpriteRenderer 곰돌이스프라이트;
    public Image 체력1;
    public Image 체력2;
    public Image 체력3;
    public Sprite 죽은체력;
    public GameObject 끝남;
  
    public AudioSource[] 타격음;
	public AudioClip 나무타격음;
	public AudioClip 나무박살음;
    public GameObject 튜토방향키아래;

    public CanvasGroup 체력바알파;
    public C체력바등록 G체력바스크립트;
    public Text 점수수치;
    public int 현재점수;
    public GameObject[] 통나무들;

	public void 점수증가(int 증가점수)
	{
        현재점수 += 증가점수;
        점수수치.text = "" + 현재점수;
    }

    /// <summary>
    /// A 타격 of 1 plays the hit clip, and any other value plays the break clip.
    /// </summary>
    public void 소리플레이(int 타격)
    {
        
        int i;

		if(타격 == 1)
		{
			// Picks the first idle source among the first 생성할갯수-1 entries. If all are busy, i ends
			// on the last index and that source is restarted. With 5 sources all playing, index 4
			// is used. With 생성할갯수 at 1, as after a boss spawn, index 0 is always used.
			for (i = 0; i < 생성할갯수 - 1; i++)
			{
				if (!타격음[i].isPlaying) break;
			}

			타격음[i].clip = 나무타격음;
			타격음[i].Play();
		}
		else
		{
			for (i = 0; i < 생성할갯수 - 1; i++)
			{
				if (!타격음[i].isPlaying) break;
			}

			타격음[i].clip = 나무박살음;
			타격음[i].Play();
		}
    }
    public void 끝낫데요()
    {
		끝남.SetActive(true);
		// A time scale of 0 stops time-based updates and physics until GM관리자.Start sets it back to
		// 1.
		Time.timeScale = 0.0f;
    }
    


    public static G관리합네다 Instance()
    {
        if (instance == null)
        {
            instance = FindObjectOfType<G관리합네다>();
            //씬이 시작될 때 스크립트 컴포넌트를 찾게 함.
            if (instance == null)
            {
                instance = new GameObject("DataController").AddComponent<G관리합네다>();
                //인스턴스를 찾지못했다면 새로운 게임오브젝트를 만들고 게임매니저를 생성.
            }
        }
        return instance;
    }

	public void 체력감소(int 데미지)
	{
		생명력 -= 데미지;

		// Each life count has its own icon state: at 2 the first icon turns dead, at 1 the first
		// two, and at 0 all three, after which the game ends.
		if (생명력 == 2)
		{
			체력1.sprite = 죽은체력;
		}
		if (생명력 == 1)
		{
			체력1.sprite = 죽은체력;
			체력2.sprite = 죽은체력;

		}
		if (생명력 == 0)
		{
			체력1.sprite = 죽은체력;
			체력2.sprite = 죽은체력;
			체력3.sprite = 죽은체력;
			끝낫데요();

		}
	}

	void Start()
    {
        // The score label is reset through 점수증가(0), then the first wave spawns. 생성함수 replaces the
        // 생성할갯수 value set here.
        현재점수 = 0;
        점수증가(0);
        생성할갯수 = 5;
		생성함수();
    }

    // Update is called once per frame
    void Update()
    {
        입장벽시간-= Time.deltaTime;

        생성타이머-= Time.deltaTime;

        // The timer goes back to 3 whether or not a wave spawns, so the empty-field check repeats
        // every 3 seconds. move이동 also resets it to 3 on each kill.
        if (생성타이머 <= 0)
        {

            

            // A new wave spawns only when nothing on the "오브젝트" layer lies straight above this
            // object.
            if (!Physics2D.Raycast(gameObject.transform.position, Vector3.up, 9999, LayerMask.GetMask("오브젝트")))
            {
                
                생성함수();
            }
            생성타이머 = 3;
        }

        if (입장벽시간 <= 0)
        {
            입장벽.SetActive(false);
        }
    }


    public void 생성함수()
    {
        // 난이도 is raised first, so the first call spawns level 1.
        난이도++;

        // A boss spawns at height 8.5 with 20 + 난이도 HP and three times that as score, e.g. 30 HP
        // and 90 points at level 10.
        if (난이도 == 5 | 난이도 == 10 | 난이도 == 15 | 난이도 == 20 | 난이도 == 25 | 난이도 == 30)
        {
            생성할갯수 = 1;
            통나무들 = new GameObject[생성할갯수];
            생성위치.position = new Vector3(생성위치.position.x, 8.5f, 생성위치.position.z);
            통나무들[0] = Instantiate(통나무보스, 생성위치.position, Quaternion.Euler(0, 0, -90));
            
            통나무들[0].GetComponent<move이동>().HP = 20 + 난이도;
            통나무들[0].GetComponent<move이동>().점수 = (20 + 난이도) * 3;

        }
        else
        {

            // Normal waves raise the entry wall again for 3 seconds.
            입장벽시간 = 3;
            입장벽.SetActive(true);


            생성할갯수 = 난이도;
            통나무들 = new GameObject[생성할갯수];

            // A new array gets one new AudioSource per log. The loop adds components to this
            // object until 생성할갯수 entries are filled.
            타격음 = new AudioSource[생성할갯수];
            int 음원번호 = 0;
            while (타격음[음원번호] == null)
            {


                타격음[음원번호] = gameObject.AddComponent<AudioSource>();





                음원번호++;
                if (음원번호 == 생성할갯수)
                {

                    break;
                }

            }



            for (int i = 0; i < 생성할갯수; i++)
            {

                

                if (난이도 <= 1)
                {
					// Logs start at y 10 and stack 2.3 units apart, so at level 3 they sit at 10,
					// 12.3 and 14.6.
					생성위치.position = new Vector3(생성위치.position.x, 10+ i * 2.3f, 생성위치.position.z);
					통나무들[i] = Instantiate(통나무이끼, 생성위치.position, Quaternion.Euler(0, 0, -90));

					통나무들[0].GetComponent<move이동>().점수 = 난이도;
				}
				else
                {



                    // 뽑기 is uniform over 0..난이도-1. Values 5 and up give 통나무일반2, 2 to 4 give 통나무일반,
                    // and 0 or 1 give 통나무이끼. So 통나무일반2 first appears at level 6 and 통나무일반 at level
                    // 3.
                    int 뽑기 = Random.Range(0, 난이도);

                    if (뽑기 >= 5)
                    {
						생성위치.position = new Vector3(생성위치.position.x, 10 + i * 2.3f, 생성위치.position.z);
						통나무들[i] = Instantiate(통나무일반2, 생성위치.position, Quaternion.Euler(0, 0, -90));
						// HP works out to 난이도 - 2, e.g. 4 at level 6, and the score is twice the
						// level.
						통나무들[i].GetComponent<move이동>().HP = 2 + 난이도 - 4;
						통나무들[i].GetComponent<move이동>().점수 = 난이도 * 2;
					}
					else if (뽑기 >= 2)
                    {
						생성위치.position = new Vector3(생성위치.position.x, 10 + i * 2.3f, 생성위치.position.z);
						통나무들[i] = Instantiate(통나무일반, 생성위치.position, Quaternion.Euler(0, 0, -90));

						통나무들[i].GetComponent<move이동>().점수 = 5 + 난이도;
					}
					else
                    {
						생성위치.position = new Vector3(생성위치.position.x, 10 + i * 2.3f, 생성위치.position.z);
						통나무들[i] = Instantiate(통나무이끼, 생성위치.position, Quaternion.Euler(0, 0, -90));

						통나무들[i].GetComponent<move이동>().점수 = 난이도;
					}

                }
            }




        }
        
    }
}
