// The game's two scenes, made in code as the Unity scenes hold them, with the fields that the inspector sets.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class 장면
{
    /// <summary>
    /// Must run before the first Engine.Step: it names layer 8 and gives SceneManager the builders
    /// it calls by scene name when it loads.
    /// </summary>
    public static void 등록()
    {
        // LayerMask.GetMask("오브젝트") gives 1 << 8 = 256 only once this name is set; the logs are
        // put on layer 8 below.
        LayerMask.names[8] = "오브젝트";
        SceneManager.scenes["타이틀"] = 타이틀;
        SceneManager.scenes["S1맵1"] = S1맵1;
    }

    /// <summary>
    /// Sets the parent before the local position, so x and y are offsets from the parent's
    /// position, or world coordinates when there is no parent.
    /// </summary>
    static GameObject 새(string 이름, float x = 0, float y = 0, Transform 부모 = null)
    {
        var g = new GameObject(이름);
        g.transform.parent = 부모;
        g.transform.localPosition = new Vector3(x, y, 0);
        return g;
    }

    /// <summary>
    /// Adds one box collider; 아래 lowers its centre, since the offset is set to its negative.
    /// </summary>
    static void 상자(GameObject g, float 너비, float 높이, bool 트리거 = false, float 아래 = 0)
    {
        var c = g.AddComponent<Collider2D>();
        c.size = new Vector2(너비, 높이);
        c.offset = new Vector2(0, -아래);
        c.isTrigger = 트리거;
    }

    static void 타이틀()
    {
        새("Main Camera").AddComponent<Camera>();
        새("타이틀").AddComponent<Start>();
    }

    static void S1맵1()
    {
        var 카메라 = 새("Main Camera", 0, 4);
        var 캠 = 카메라.AddComponent<Camera>();
        카메라.AddComponent<C카메라고정>();
        var gm = 새("GM관리자").AddComponent<GM관리자>();
        var 관리 = 새("G관리합네다").AddComponent<G관리합네다>();

        var 이펙트 = 새("통나무파티클");
        이펙트.AddComponent<ParticleSystem>();
        이펙트.SetActive(false);
        // Builds an inactive log: inactive objects take no physics steps and get no messages until
        // they are activated.
        GameObject 통나무(string 이름, float HP, int 데미지, float 무게, int 점수)
        {
            var g = 새(이름);
            g.tag = "낙하오브젝트";
            g.layer = 8;
            // With gravity at -9.81, a scale of 0.3 takes about 0.059 off the velocity at each
            // 0.02 s step.
            g.AddComponent<Rigidbody2D>().gravityScale = 0.3f;
            상자(g, 1.5f, 0.5f);
            var m = g.AddComponent<move이동>();
            (m.HP, m.데미지, m.무게, m.점수, m.자기이펙트) = (HP, 데미지, 무게, 점수, 이펙트.GetComponent<ParticleSystem>());
            g.SetActive(false);
            return g;
        }
        // Arguments are HP, damage, weight and score, in that order.
        관리.통나무이끼 = 통나무("통나무이끼", 1, 1, 1, 1);
        관리.통나무일반 = 통나무("통나무일반", 2, 1, 2, 1);
        관리.통나무일반2 = 통나무("통나무일반2", 3, 1, 3, 1);
        관리.통나무보스 = 통나무("통나무보스", 20, 2, 6, 1);
        관리.생성위치 = 새("생성위치", 0, 10).transform;
        // A solid 3 by 0.5 box at height 7, between the spawn point at 10 and the ground.
        관리.입장벽 = 새("입장벽", 0, 7);
        상자(관리.입장벽, 3, 0.5f);
        관리.메인카메라 = 캠;
        관리.나무타격음 = new AudioClip { name = "나무타격음", length = 0.3f };
        관리.나무박살음 = new AudioClip { name = "나무박살음", length = 0.5f };

        var 곰 = 새("곰돌이", 0, 0.5f);
        // Layer 9 has no name here, so a mask made from "오브젝트" leaves the bear out of its
        // raycasts.
        곰.layer = 9;
        곰.AddComponent<Animator>();
        상자(곰, 1, 1);
        // A trigger narrower and taller than the solid box: centred 0.05 below the bear's 0.5, it
        // spans y from -0.1 to 1.0, so it reaches 0.1 into the ground, whose top is at 0, while
        // the solid box rests on that top.
        상자(곰, 0.9f, 1.1f, true, 0.05f);
        관리.곰돌이스프라이트 = 곰.AddComponent<SpriteRenderer>();
        var 곰스 = 곰.AddComponent<G곰돌이스크립트>();
        // Each physics step finds the body through the bear's colliders, so adding it after them
        // changes nothing.
        곰스.rigid = 곰.AddComponent<Rigidbody2D>();
        곰스.jumPower = 7;
        // As a child of the bear, the sword effect follows the bear's position.
        곰스.검기 = 새("검기", 0, 0, 곰.transform);
        곰스.검기.SetActive(false);
        곰.AddComponent<K깔림>();
        곰.AddComponent<K깔림튜토>();
        var 손 = 새("튕겨냄", 0, 0, 곰.transform);
        손.AddComponent<AudioSource>();
        var 튕 = 손.AddComponent<T튕겨냄>();
        (튕.본인위치, 튕.BoxSize, 튕.BoxSize2) = (손.transform, new Vector2(2, 6), new Vector2(2, 2.5f));
        튕.필살검격 = 새("필살검격");
        튕.필살검격.AddComponent<B발사>();
        상자(튕.필살검격, 1.5f, 1, true);
        튕.필살검격.SetActive(false);
        gm.G튕겨냄스크립트 = 튕;

        var 바닥 = 새("바닥", 0, -0.5f);
        바닥.tag = "바닥";
        상자(바닥, 20, 1);

        // No Awake runs while the scene is being built; they all run after this method returns, so
        // Awake in any active script here sees every field this method sets.
        새("점수").AddComponent<Text>().gameObject.AddComponent<J점수자기등록>();
        새("가드게이지").AddComponent<Slider>().gameObject.AddComponent<G가드게이지>();
        var 필살 = 새("필살게이지").AddComponent<Image>();
        (필살.fillAmount, 필살.color) = (0, new Color(0.5568628f, 0.5568628f, 0.5568628f));
        var 엑스키 = 필살.gameObject.AddComponent<P필살게이지>().엑스키 = 새("엑스키", 0, 0, 필살.transform);
        엑스키.AddComponent<X키>();
        // The X-key hint starts hidden; Program prints its activeSelf as xhint.
        엑스키.SetActive(false);
        var 체력바 = 새("체력바");
        체력바.AddComponent<Image>();
        // Alpha 0 keeps the health bar invisible at the start.
        체력바.AddComponent<CanvasGroup>().alpha = 0;
        체력바.AddComponent<C체력바등록>();
        새("튜토방향키아래").AddComponent<아래스크리트>();

        // Each heart gets a sprite distinct from 죽은체력, which is how Program counts it as alive.
        Image 하트(float x) { var h = 새("체력", x).AddComponent<Image>(); h.sprite = new Sprite { name = "체력" }; return h; }
        (관리.체력1, 관리.체력2, 관리.체력3) = (하트(-1), 하트(0), 하트(1));
        관리.죽은체력 = new Sprite { name = "죽은체력" };
        관리.끝남 = 새("끝남");
        관리.끝남.AddComponent<Re>();
        // The game-over object starts inactive; Program prints its activeSelf as over.
        관리.끝남.SetActive(false);
    }
}
