// Unity가 할 일을 하는 예제: 장면을 코드로 만들고, 명령을 클릭, 입력, 마우스, 키로 바꿔 프레임을 돌린다
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Builds a pool table out of plain GameObjects, links their scripts, then reads console commands
// until end of input, and prints the screen after each one. Each command becomes a button click, a
// typed field, mouse or arrow-key state, plus one or more engine frames. Game holds everything
// commands reach: the six balls, the named buttons with their actions, the shot panel and the two
// input texts. Engine and Input keep static state, so each new Game first clears what an earlier
// one left.
Game game = new Game();
Console.WriteLine(game.Screen());
for (string line; (line = Console.ReadLine()) != null;)
{
    game.Command(line);
    Console.WriteLine(game.Screen());
}

public class Game
{
    public GameObject[] bolls = new GameObject[6];
    /// <summary>
    /// Maps a command word to an object and a parameterless action; the click runs only while that
    /// object is active. The shoot entry's object is shoot_UI, so it is listed under that name.
    /// </summary>
    public Dictionary<string, (GameObject button, Action onClick)> buttons = new Dictionary<string, (GameObject, Action)>();
    public GameObject shoot_UI;
    public Text power, dir;

    public Game()
    {
        Engine.Reset();
        // The box spans x 0 to 254, z 0 to 127 and y -1 to 0, so its top is the plane y 0.
        Put("table", 127, -0.5f, 63.5f).AddComponent<BoxCollider>().size = new Vector3(254, 1, 127);
        // Each cushion is 10 thick and sits just outside the cloth: the x = -5 wall spans x -10 to
        // 0, so its inner face lies on the table edge.
        foreach (var (x, z, sx, sz) in new[] { (-5f, 63.5f, 10f, 147f), (259f, 63.5f, 10f, 147f), (127f, -5f, 274f, 10f), (127f, 132f, 274f, 10f) })
        {
            GameObject wall = Put("cushion", x, 3.365f, z);
            wall.AddComponent<BoxCollider>().size = new Vector3(sx, 10, sz);
            wall.AddComponent<wall_h>();
        }
        for (int i = 0; i < 6; i++)
        {
            // i % 3 picks x 0, 127 or 254 and i / 3 picks z 0 or 127, so i = 4 is middle top at
            // (127, 127).
            GameObject holl = Put(new[] { "left", "middle", "right" }[i % 3] + (i < 3 ? " bottom" : " top"), i % 3 * 127, 3.365f, i / 3 * 127);
            holl.AddComponent<SphereCollider>().radius = 6;
            holl.AddComponent<Holl>();
        }

        // 공: 0번이 흰 공, stage6 자리에 놓는다
        var named = new Dictionary<string, object>();
        string[] names = { "white", "red", "orange", "yellow", "blue", "black" };
        float[] xs = { 42.3f, 166.5f, 190.5f, 190.5f, 214.5f, 190.5f }, zs = { 63.5f, 63.5f, 39.5f, 87.5f, 63.5f, 63.5f };
        for (int i = 0; i < 6; i++)
        {
            GameObject b = bolls[i] = Put(names[i], xs[i], 3.365f, zs[i]);
            named[names[i]] = b;
            b.tag = "boll";
            Rigidbody rb = b.AddComponent<Rigidbody>();
            rb.mass = 0.5f;
            rb.drag = 1;
            b.AddComponent<SphereCollider>().radius = 3;
            b.AddComponent<boll>();
            b.AddComponent<boll_UI>().my_position = new GameObject(names[i] + " label").AddComponent<Text>();
        }

        // 버튼과 패널
        Button<select_stage_button>("select", s => s.OnClick);
        Button<stage1_boll_setting>("stage1", s => s.OnClick);
        Button<stage2_boll_setting>("stage2", s => s.OnClick);
        Button<stage3_boll_setting>("stage3", s => s.OnClick);
        Button<stage4_boll_setting>("stage4", s => s.OnClick);
        Button<stage5_boll_setting>("stage5", s => s.OnClick);
        Button<stage6_boll_setting>("stage6", s => s.OnClick);
        Button<stage7_boll_setting>("stage7", s => s.OnClick);
        GameObject manager = new GameObject("manager");
        Drag_UI drag_ui = manager.AddComponent<Drag_UI>();
        manager.AddComponent<Shoot_boll>();
        buttons["drag"] = (new GameObject("drag"), drag_ui.OnClick);
        buttons["apply"] = (new GameObject("apply"), drag_ui.apply);
        shoot_UI = new GameObject("shoot_UI");
        buttons["shoot"] = (shoot_UI, bolls[0].AddComponent<RigidbodyMove>().shoot);
        power = new GameObject("power").AddComponent<Text>();
        dir = new GameObject("dir").AddComponent<Text>();

        // 인스펙터처럼 public 필드를 이름으로 연결한다
        named["select_button"] = buttons["select"].button;
        named["apply_button"] = buttons["apply"].button;
        named["drag"] = buttons["drag"].button;
        named["shoot_UI"] = shoot_UI;
        named["boll"] = bolls;
        named["power_input"] = power;
        named["dir_input"] = dir;
        for (int i = 1; i <= 6; i++)
            named["button" + i] = buttons["stage" + i].button;
        // A public field gets a value when its name is a key and its type accepts the value; the
        // type check keeps SetValue from throwing on a same-named field of another type. This runs
        // before the first frame so every Start already sees the links.
        foreach (Component c in GameObject.all.SelectMany(o => o.components))
            foreach (FieldInfo f in c.GetType().GetFields())
                if (named.TryGetValue(f.Name, out object v) && f.FieldType.IsInstanceOfType(v))
                    f.SetValue(c, v);
        Engine.Frame();
    }

    static GameObject Put(string name, float x, float y, float z)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    void Button<T>(string name, Func<T, Action> onClick) where T : MonoBehaviour, new()
    {
        GameObject o = new GameObject(name);
        buttons[name] = (o, onClick(o.AddComponent<T>()));
    }

    public void Command(string line)
    {
        string[] w = line.Split(' ');
        try
        {
            // Every command advances one frame unless key or wait sets a count; an unknown command
            // word still runs that one frame.
            int frames = 1;
            switch (w[0])
            {
                case "click":
                    if (buttons[w[1]].button.activeSelf)
                        buttons[w[1]].onClick();
                    else
                        Console.WriteLine(w[1] + " is hidden");
                    break;
                case "type":
                    (w[1] == "power" ? power : dir).text = string.Join(" ", w.Skip(2));
                    break;
                case "press":
                case "move":
                    Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
                    // down lasts one frame because Engine.Frame clears it at the end; held stays
                    // set until release.
                    Input.down = w[0] == "press";
                    Input.held = true;
                    break;
                case "release":
                    Input.held = false;
                    Input.up = true;
                    break;
                case "key":
                    // "Arrow" is appended and case is ignored, so "key left 10" holds LeftArrow
                    // for ten frames.
                    Input.keys.Add(Enum.Parse<KeyCode>(w[1] + "Arrow", true));
                    frames = int.Parse(w[2]);
                    break;
                case "wait":
                    frames = int.Parse(w[1]);
                    break;
            }
            // The frames run inside the try, so an exception thrown by a script drops the rest of
            // this command's frames.
            for (int i = 0; i < frames; i++)
                Engine.Frame();
        }
        catch (Exception e)
        {
            // Unity 콘솔처럼 예외를 찍고 계속한다
            Console.WriteLine($"{e.GetType().Name}: {e.Message}");
        }
        // Outside the try, so keys are released even after a parse error or a failed frame.
        Input.keys.Clear();
    }

    public string Screen()
    {
        // Line breaks in a label become |, keeping one line per ball so the visible line stays the
        // seventh.
        IEnumerable<string> labels = bolls.Select(b => b.GetComponent<boll_UI>().my_position.text.Replace("\n", "|"));
        IEnumerable<string> visible = buttons.Values.Where(b => b.button.activeSelf).Select(b => b.button.name);
        return string.Join("\n", labels) + "\nvisible: " + string.Join(" ", visible);
    }
}
