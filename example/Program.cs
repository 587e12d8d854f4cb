// The start: does Unity's part. Loads the title scene, then reads one command a line
// (up, down, z, x, click or wait, with a count of frames) and prints what the screen shows.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Command words that hold a key; any other word, or an empty line, still steps the frames but
    /// with no key held.
    /// </summary>
    static readonly Dictionary<string, KeyCode> 키 = new Dictionary<string, KeyCode>
    {
        ["up"] = KeyCode.UpArrow, ["down"] = KeyCode.DownArrow, ["z"] = KeyCode.Z, ["x"] = KeyCode.X, ["click"] = KeyCode.Mouse0,
    };
    /// <summary>
    /// The camera whose rect was printed last, so the rect is printed again only when the manager's
    /// camera changes, as after the scene is built again.
    /// </summary>
    static Camera 보인카메라;

    public static void Main(string[] args)
    {
        // Two arguments set the screen size in pixels before anything loads; any other count keeps
        // the default 1920 by 1080.
        if (args.Length == 2) (Screen.width, Screen.height) = (int.Parse(args[0]), int.Parse(args[1]));
        장면.등록();
        // LoadScene only marks the scene as pending, so it is built in the first Engine.Step,
        // which comes with the first command.
        SceneManager.LoadScene("타이틀");
        string 줄;
        while ((줄 = System.Console.ReadLine()) != null)
        {
            var 낱말 = 줄.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
            var 누름 = 낱말.Length > 0 && 키.TryGetValue(낱말[0], out var k) ? new[] { k } : new KeyCode[0];
            // A line such as "down 3" holds the down arrow through three frames, so GetKeyDown
            // sees it only in the first of them; "z" alone runs one frame.
            for (int i = 낱말.Length > 1 ? int.Parse(낱말[1]) : 1; i > 0; i--) Engine.Step(누름);
            System.Console.WriteLine(화면());
        }
    }

    static string 화면()
    {
        var 글 = $"frame {Engine.frame} {SceneManager.active}";
        var 관리 = Object.FindObjectOfType<G관리합네다>();
        // Until the stage scene is built, only the frame and the scene name are shown.
        if (관리 == null) return 글;
        var 캠 = 관리.메인카메라;
        if (캠 != 보인카메라) 글 += $" camera {캠.rect.x:0.###},{캠.rect.y:0.###} {캠.rect.width:0.###}x{캠.rect.height:0.###}";
        보인카메라 = 캠;
        var 곰 = GM관리자.Instance().G곰돌이스크립트GM관리;
        var 필살 = Object.FindObjectOfType<P필살게이지>();
        var 힌트 = 관리.튜토방향키아래;
        // Counts the hearts whose sprite is not the dead sprite: three at the start.
        var 하트 = new[] { 관리.체력1, 관리.체력2, 관리.체력3 }.Count(h => h.sprite != 관리.죽은체력);
        // Logs that are null or destroyed are skipped; each other log shows its height and HP, as
        // "9.8/2".
        var 통나무 = 관리.통나무들.Where(l => l != null).Select(l => $"{l.transform.position.y:0.0}/{l.GetComponent<move이동>().HP}");
        return 글 + $" score {관리.점수수치.text} hearts {하트} guard {Object.FindObjectOfType<G가드게이지>().가드.value:0.00}"
            + $" special {필살.GetComponent<Image>().fillAmount:0.0} over {관리.끝남.activeSelf} xhint {필살.엑스키.activeSelf}"
            + $" downhint {힌트 != null && 힌트.activeSelf} bear {곰.transform.position.y:0.00}{(곰.방어애니메메이터B.GetBool("공중에있음") ? " air" : "")}"
            + $" logs [{string.Join(" ", 통나무)}] sound {AudioSource.lastStarted?.name}";
    }
}
