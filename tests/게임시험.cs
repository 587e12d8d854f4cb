/*
 * Drives the example game one frame at a time through its scenes and checks each gameplay rule
 * through the scene objects it exposes. The static helper properties look up the singletons again
 * on every access, so after a scene reload they reach the new instances. 새게임 loads the first map
 * and steps once; 프레임 and 까지 advance frames, holding keys or waiting for a condition. Tests reach
 * logs through 관리.통나무들, so a log destroyed mid-test must be kept in a local first.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// One test a job of ../shared/JOBS.md, through the example's scenes, then the rules that the jobs rest on.
public class 게임시험
{
    static 게임시험() => 장면.등록();

    static G관리합네다 관리 => G관리합네다.Instance();
    static T튕겨냄 튕 => GM관리자.Instance().G튕겨냄스크립트;
    static G곰돌이스크립트 곰 => GM관리자.Instance().G곰돌이스크립트GM관리;
    static P필살게이지 필살 => GM관리자.Instance().G필살스크립트;
    /// <summary>
    /// The first log in the list; re-read on every access, so it moves on once that log is
    /// destroyed.
    /// </summary>
    static move이동 통나무 => 관리.통나무들[0].GetComponent<move이동>();

    static void 새게임()
    {
        SceneManager.LoadScene("S1맵1");
        Engine.Step();
    }

    static void 프레임(int 수, params KeyCode[] 키)
    {
        for (int i = 0; i < 수; i++) Engine.Step(키);
    }

    /// <summary>
    /// Stops stepping as soon as the condition holds, but never steps past 1000 frames; the final
    /// assert then fails the test instead of letting it loop forever.
    /// </summary>
    static void 까지(Func<bool> 조건)
    {
        for (int i = 0; i < 1000 && !조건(); i++) Engine.Step();
        Assert.True(조건());
    }

    /// <summary>
    /// Waits for the first life to be lost, which happens when a log lands on the bear.
    /// </summary>
    static void 깔림() => 까지(() => 관리.생명력 < 3);

    [Fact]
    public void 타이틀을_누르면_S1맵1()
    {
        SceneManager.LoadScene("타이틀");
        프레임(2);
        // Two frames pass without input and the title scene is still active, so only the click
        // moves on.
        Assert.Equal("타이틀", SceneManager.active);
        Engine.Step(KeyCode.Mouse0);
        Engine.Step();
        Assert.Equal("S1맵1", SceneManager.active);
    }

    [Fact]
    public void 물결은_입장벽에_3초_머물고_통나무가_없어야_다음이_온다()
    {
        새게임();
        Assert.Equal("0", 관리.점수수치.text);
        Assert.Equal("통나무이끼(Clone)", Assert.Single(관리.통나무들).name);
        프레임(145);
        // After 145 frames the first log is still held at height 7.5.
        Assert.Equal(7.5, 통나무.transform.position.y, 2);
        깔림();
        // 200 more frames with the log still alive leave 난이도 at 1: no new wave arrives while any
        // log remains.
        프레임(200);
        Assert.Equal(1, 관리.난이도);
        Object.Destroy(관리.통나무들[0]);
        프레임(151);
        Assert.Equal(2, 관리.통나무들.Length);
        Assert.All(관리.통나무들, l => Assert.Equal(2, l.GetComponent<move이동>().점수));
    }

    [Fact]
    public void 다섯째_물결은_보스_하나이고_종류마다_HP와_점수가_난이도를_따른다()
    {
        새게임();
        // Calling 생성함수 directly skips the waiting between waves.
        관리.난이도 = 3;
        관리.생성함수();
        관리.생성함수();
        var 보스 = Assert.Single(관리.통나무들).GetComponent<move이동>();
        // At 난이도 3 the boss wave is one log with HP 25 and score 75.
        Assert.Equal(("통나무보스(Clone)", 25f, 75), (보스.gameObject.name, 보스.HP, 보스.점수));
        관리.생성함수();
        Assert.Equal(6, 관리.통나무들.Length);
        foreach (var l in 관리.통나무들.Select(l => l.GetComponent<move이동>()))
            Assert.Contains((l.gameObject.name, l.HP, l.점수), new[] { ("통나무이끼(Clone)", 1f, 6), ("통나무일반(Clone)", 2f, 11), ("통나무일반2(Clone)", 4f, 12) });
    }

    [Fact]
    public void 위키로_뛰고_바닥에_내려앉는다()
    {
        새게임();
        Engine.Step(KeyCode.UpArrow);
        // Layer 10 while in the air, layer 9 on the ground; 80 frames are enough to rise above 2
        // and land back at 0.5.
        Assert.Equal((10, true), (곰.gameObject.layer, 곰.방어애니메메이터B.GetBool("공중에있음")));
        프레임(30);
        Assert.True(곰.transform.position.y > 2);
        프레임(50);
        Assert.Equal((9, false), (곰.gameObject.layer, 곰.방어애니메메이터B.GetBool("공중에있음")));
        Assert.Equal(0.5, 곰.transform.position.y, 2);
    }

    [Fact]
    public void 통나무가_1_3_안에_있으면_뛰지_못한다()
    {
        새게임();
        깔림();
        프레임(10, KeyCode.UpArrow);
        Assert.Equal(9, 곰.gameObject.layer);
        Assert.Equal(0.5, 곰.transform.position.y, 2);
    }

    [Fact]
    public void 공중에서_Z로_치면_HP바와_타격음_부서지면_점수와_필살게이지()
    {
        새게임();
        통나무.HP = 2;
        // Waits until the log is low enough to reach with a single jump.
        까지(() => 통나무.transform.position.y < 4);
        Engine.Step(KeyCode.UpArrow);
        Engine.Step(KeyCode.Z);
        // One hit takes HP from 2 to 1, so the bar shows 1/2 = 0.5 and becomes visible.
        Assert.Equal((1f, 1f, 0.5f), (통나무.HP, 관리.체력바알파.alpha, 관리.G체력바스크립트.currentFill));
        Assert.Equal("나무타격음", AudioSource.lastStarted.name);
        // 통나무 would point at another log, or none, once this one breaks, so the broken log is kept
        // here.
        var 맞은것 = 통나무;
        Engine.Step();
        Engine.Step(KeyCode.Z);
        Assert.True(맞은것 == null);
        Assert.Equal(("1", 0.1f, 0f), (관리.점수수치.text, 필살.칼.fillAmount, 관리.체력바알파.alpha));
        Assert.Equal("나무박살음", AudioSource.lastStarted.name);
        Assert.NotNull(Object.FindObjectOfType<ParticleSystem>());
    }

    [Fact]
    public void 땅에서_Z는_아무것도_하지_않는다()
    {
        새게임();
        깔림();
        Engine.Step(KeyCode.Z);
        Assert.Equal((1f, "0"), (통나무.HP, 관리.점수수치.text));
    }

    [Fact]
    public void 아래키로_통나무를_밀어올리고_게이지를_쓴다()
    {
        새게임();
        깔림();
        통나무.무게 = 3;
        Engine.Step(KeyCode.DownArrow);
        // With 무게 3 the push leaves an upward speed of 3 - 3/4 = 2.25.
        Assert.Equal(3 - 3 / 4f, 통나무.GetComponent<Rigidbody2D>().velocity.y, 3);
        // One frame of guarding costs 0.02 of the gauge.
        Assert.Equal(0.98, 튕.가드게이지양.value, 3);
        프레임(20);
        Assert.True(통나무.transform.position.y > 1.5);
    }

    [Fact]
    public void 가드게이지는_가드하지_않을때만_차고_세번치가_없으면_1초_잠긴다()
    {
        새게임();
        var 게이지 = 튕.가드게이지양;
        프레임(10, KeyCode.DownArrow);
        // 10 guarding frames: 1.0 - 10 × 0.02 = 0.8; 10 free frames then add 0.05 in all.
        Assert.Equal(0.8, 게이지.value, 3);
        프레임(10);
        Assert.Equal(0.85, 게이지.value, 3);
        게이지.value = 0.05f;
        프레임(49, KeyCode.DownArrow);
        // With the gauge at 0.05, 49 frames of holding Down neither guard nor drain it.
        Assert.Equal((0.05f, false), (게이지.value, 튕.가드게이지스크립트.가드중));
        프레임(5);
        Assert.True(게이지.value > 0.05f);
        관리.체력감소(3);
        var 멈춘값 = 게이지.value;
        프레임(5);
        // After the game ends the gauge stops changing.
        Assert.Equal(멈춘값, 게이지.value);
    }

    [Fact]
    public void 필살게이지가_차면_X로_곰과_카메라를_숨기고_통나무마다_10()
    {
        새게임();
        깔림();
        통나무.HP = 25;
        for (int i = 0; i < 9; i++) 필살.증가();
        Engine.Step(KeyCode.X);
        // Nine fills give 0.9; X does nothing until the gauge is full.
        Assert.Equal(0.9, 필살.칼.fillAmount, 3);
        Assert.True(관리.곰돌이스프라이트.enabled);
        Engine.Step();
        필살.증가();
        Assert.True(필살.엑스키.activeSelf);
        Engine.Step(KeyCode.X);
        Assert.Equal((false, false, 0f, false), (관리.곰돌이스프라이트.enabled, 관리.메인카메라.enabled, 필살.칼.fillAmount, 필살.엑스키.activeSelf));
        Assert.True(필살.칼.color.r < 1);
        프레임(10);
        // Ten frames into the special move the log has lost 10 HP, from 25 to 15.
        Assert.Equal(15, 통나무.HP);
        프레임(20);
        Assert.Equal((true, true, false), (관리.곰돌이스프라이트.enabled, 관리.메인카메라.enabled, 튕.필살기사용중));
    }

    [Fact]
    public void 깔릴때마다_데미지만큼_목숨이_줄고_0에서야_끝난다()
    {
        새게임();
        깔림();
        Assert.Equal((2, false), (관리.생명력, 관리.끝남.activeSelf));
        Assert.Same(관리.죽은체력, 관리.체력1.sprite);
        // A single Down press pushes the log off; 까지 then waits for it to land again.
        Engine.Step(KeyCode.DownArrow);
        까지(() => 관리.생명력 < 2);
        Assert.Equal((1, false), (관리.생명력, 관리.끝남.activeSelf));
        Engine.Step(KeyCode.DownArrow);
        까지(() => 관리.생명력 < 1);
        // Losing the last life shows the end screen and stops time.
        Assert.Equal((0, true, 0f), (관리.생명력, 관리.끝남.activeSelf, Time.timeScale));
        Assert.Same(관리.죽은체력, 관리.체력3.sprite);
    }

    [Fact]
    public void 끝난뒤_누르면_새_장면으로_다시_시작한다()
    {
        새게임();
        var (옛관리, 옛GM) = (관리, GM관리자.Instance());
        관리.체력감소(3);
        Engine.Step(KeyCode.Mouse0);
        Engine.Step();
        // A new scene loaded, so the helper properties now reach new objects.
        Assert.NotSame(옛관리, 관리);
        Assert.NotSame(옛GM, GM관리자.Instance());
        Assert.Equal(("0", 3, false, 1f), (관리.점수수치.text, 관리.생명력, 관리.끝남.activeSelf, Time.timeScale));
        Assert.DoesNotContain(관리.죽은체력, new[] { 관리.체력1.sprite, 관리.체력2.sprite, 관리.체력3.sprite });
    }

    [Fact]
    public void 처음_깔리면_아래키_힌트가_나오고_떠나면_숨고_20초뒤_없어진다()
    {
        새게임();
        var 힌트 = 관리.튜토방향키아래;
        Assert.False(힌트.activeSelf);
        깔림();
        Assert.True(힌트.activeSelf);
        Engine.Step(KeyCode.DownArrow);
        프레임(2);
        Assert.False(힌트.activeSelf);
        // The hint is destroyed later, well within 까지's 1000-frame limit.
        까지(() => 힌트 == null);
        Assert.Null(Object.FindObjectOfType<K깔림튜토>());
    }

    [Fact]
    public void 카메라는_넓은_화면에서_좌우를_긴_화면에서_위아래를_비운다()
    {
        새게임();
        var 넓은 = 관리.메인카메라.rect;
        (Screen.width, Screen.height) = (1080, 2400);
        새게임();
        var 긴 = 관리.메인카메라.rect;
        (Screen.width, Screen.height) = (1920, 1080);
        // Both rects are centred: 0.342 + 0.316 / 2 ≈ 0.5 across, and 0.1 + 0.8 / 2 = 0.5 down.
        Assert.Equal((0.342, 0.316, 0, 1), (Math.Round(넓은.x, 3), Math.Round(넓은.width, 3), 넓은.y, 넓은.height));
        Assert.Equal((0.1, 0.8, 0, 1), (Math.Round(긴.y, 3), Math.Round(긴.height, 3), 긴.x, 긴.width));
    }
}
