// The scenes of the build, 0 to 3, built in code in place of Unity's scene files: the objects,
// tags, layers, components and inspector values that the scripts rely on.
using System;
using System.Reflection;
using TMPro;
using UnityEngine;

public static class Scenes
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;

    public static void Register()
    {
        Action[] builders = { Menu, World, GameOver, Samples };
        for (int i = 0; i < builders.Length; i++)
        {
            int index = i;
            Host.scenes[index] = () =>
            {
                Console.WriteLine("scene " + index);
                builders[index]();
            };
        }
    }

    static GameObject Make(string name, float x = 0f, float y = 0f, string tag = "Untagged", int layer = 0)
    {
        var o = new GameObject(name) { tag = tag, layer = layer };
        o.transform.position = new Vector3(x, y, 0f);
        return o;
    }

    static BoxCollider2D Box(GameObject o, bool trigger, float width = 1f, float height = 1f)
    {
        var box = o.AddComponent<BoxCollider2D>();
        box.isTrigger = trigger;
        box.size = new Vector2(width, height);
        return box;
    }

    static TextMeshProUGUI Text(string name) => Make(name).AddComponent<TextMeshProUGUI>();

    static void Menu()
    {
        var menu = Make("Menu");
        menu.AddComponent<LoadLevelScript>();
        menu.AddComponent<QuitGame>();
    }

    static void World()
    {
        var player = Make("Player", 0f, 0f, "personaje", 3);
        player.AddComponent<Rigidbody2D>();
        Box(player, false, 1.6f, 2f);
        player.AddComponent<Animator>();
        var movimiento = player.AddComponent<Movimiento2D>();
        movimiento.velocidad = 5;
        movimiento.fuerzaSalto = 300;

        var camera = Make("Camera", tag: "MainCamera");
        camera.transform.position = new Vector3(4.02f, 5f, -1f);
        camera.AddComponent<Camera>();
        var cameraAnimator = camera.AddComponent<Animator>();
        var follow = camera.AddComponent<FollowCamera>();
        follow.player = player;
        follow.movimientoHorizontal = true;
        follow.offset = new Vector3(4.02f, 5f, -1f);
        follow.smoothFactor = 0.5f;
        camera.AddComponent<CameraSize>();
        camera.AddComponent<CameraFade>().animator = cameraAnimator;
        camera.AddComponent<Shake>().curve = AnimationCurve.Linear(0f, 1f, 1f, 0.5f);

        Make("HUD").AddComponent<HUDDD>();
        Text("lives");
        Text("time");
        Text("score");
        Text("coins");
        Make("Timer").AddComponent<Timer>().totalTime = 100;

        Box(Make("Floor", 0f, -1.5f, "floors"), false, 60f, 1f);
        Box(Make("Pipe", 7f, 0f, "Obstacles"), false, 2f, 2f);

        Box(Make("Coin", 3f, 1f), true).gameObject.AddComponent<Monedas>();
        Box(Make("Coin2", 4f, 1f), true).gameObject.AddComponent<Monedas>();

        var coinBox = Make("CoinBox", 2f, 3f);
        Box(coinBox, true);
        coinBox.AddComponent<BoxMoneda>().coin = Make("BoxCoin", 2f, 4f);

        var champi = Make("Champi", 5f, 4f, "champi");
        var seta = champi.AddComponent<SetaWalk>();
        seta.speed = 1;
        seta.moveRight = true;
        champi.AddComponent<DetectCollisionEnemy>().whatThingIs = DetectCollisionEnemy.WhatThingIs.champinionBig;
        Box(champi, false);
        Box(champi, true);
        var champiBox = Make("ChampiBox", 5f, 3f);
        Box(champiBox, true);
        champiBox.AddComponent<BoxChampi>().champi = champi;

        var goomba = Make("Goomba", 10f, 0f, "Enemy", 6);
        goomba.AddComponent<GoombaWalk>().speed = 1;
        goomba.AddComponent<DetectCollisionEnemy>().whatThingIs = DetectCollisionEnemy.WhatThingIs.goombaEnemy;
        goomba.AddComponent<DeathGoomba>();
        goomba.AddComponent<Animator>();
        Box(goomba, false);
        Box(goomba, true);

        var koopa = Make("Koopa", 14f, 0f, "Enemy", 6);
        var koopaScript = koopa.AddComponent<KOOPA_>();
        koopaScript.speed = 1;
        koopaScript.speedShell = 5;
        koopa.AddComponent<Animator>();
        koopa.AddComponent<Rigidbody2D>();
        Box(koopa, true);

        var turtle = Make("Turtle", 18f, 0f, "Enemy", 6);
        turtle.AddComponent<DetectCollisionEnemy>().whatThingIs = DetectCollisionEnemy.WhatThingIs.turtleEnemy;
        turtle.AddComponent<Animator>();
        Box(turtle, false);

        var koopa2 = Make("Koopa2", 22f, 0f, "Enemy", 6);
        var koopa2Script = koopa2.AddComponent<NewBehaviourScript>();
        koopa2Script.leftBoundary = Make("Koopa2Left", 20f, 0f).transform;
        koopa2Script.rightBoundary = Make("Koopa2Right", 24f, 0f).transform;
        koopa2.AddComponent<Animator>();
        koopa2.AddComponent<Rigidbody2D>();
        koopa2.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "koopa" };
        Box(koopa2, false);
        Make("shellGPT", 22f, -5f).AddComponent<SpriteRenderer>().sprite = new Sprite { name = "shell" };

        Make("KillZone", 0f, -10f).AddComponent<KILL>();
        Box(Make("LimitBottom", 0f, -12f), false, 60f, 1f).gameObject.AddComponent<LimitBoxBotton>();
        Box(Make("LimitCamera", -10f, 0f), false, 1f, 30f).gameObject.AddComponent<LimitBoxCamera>();
        Box(Make("Flag", 30f, 0f), true, 1f, 8f).gameObject.AddComponent<Flag>();
        Box(Make("Door", 32f, 0f), true, 1f, 2f).gameObject.AddComponent<DoorFinal>();

        Make("SoundManager").AddComponent<SoundManager>();
        Make("MarioSong");
    }

    static void GameOver()
    {
        var gameOver = Make("GameOver");
        gameOver.AddComponent<YourFinalScore>();
        gameOver.AddComponent<GetScore>();
        gameOver.AddComponent<ExitGameScript>();
        Text("finalscore");
        Text("maxscore");
    }

    static void Samples()
    {
        var sample = Make("Sample").AddComponent<DropdownSample>();
        var dropdownA = Make("DropdownA").AddComponent<TMP_Dropdown>();
        var dropdownB = Make("DropdownB").AddComponent<TMP_Dropdown>();
        dropdownB.value = -1;
        var text = Text("Text");
        // The inspector sets DropdownSample's private serialized fields.
        typeof(DropdownSample).GetField("text", Any).SetValue(sample, text);
        typeof(DropdownSample).GetField("dropdownWithoutPlaceholder", Any).SetValue(sample, dropdownA);
        typeof(DropdownSample).GetField("dropdownWithPlaceholder", Any).SetValue(sample, dropdownB);
    }
}
