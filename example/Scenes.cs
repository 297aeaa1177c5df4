using System;
using UnityEngine;

/// <summary>
/// The build's scenes, wired from the game's classes as the scene files would. Art is blank
/// placeholders named after the fields that hold it; there is no sound.
/// </summary>
public static class Scenes
{
    public static readonly string[] names = { "Menu", "LevelSelect", "Level-1", "Level-2", "Level-3" };

    public static void Install()
    {
        Engine.SetScenes(names, Build);
    }

    /// <summary>Menu and LevelSelect stay empty: their scripts are not in this project.</summary>
    static void Build(int index)
    {
        Console.WriteLine("scene " + names[index]);
        if (index >= 2)
            Level(index);
    }

    static void Level(int index)
    {
        GameObject player = Make("Player", -6, 0);
        player.tag = "Player";
        player.AddComponent<GeneratorScript>().enemy = Enemy(Engine.Prefab("Enemy"));
        player.AddComponent<Tilt>();
        bomBPlayer bombs = player.AddComponent<bomBPlayer>();
        bombs.bombPlayer = Engine.Prefab("Bomb");
        bombs.buttonSkin = Skin(4);

        GameObject ui = new GameObject("GameUI");
        RestartGame restart = ui.AddComponent<RestartGame>();
        restart.failL1 = Art("failL1");
        restart.failL2 = Art("failL2");
        restart.failL3 = Art("failL3");
        restart.levelCompletedBG = Art("levelCompletedBG");
        restart.levelUPCompletedBG = Art("levelUPCompletedBG");
        restart.gameOverbtn = Skin(2);
        restart.levelComButton = Skin(2);
        Health health = ui.AddComponent<Health>();
        health.emptyTex = Art("emptyTex");
        health.fullTex = Art("fullTex");
        health.playerL1 = Art("playerL1");
        health.playerL2 = Art("playerL2");
        health.playerL3 = Art("playerL3");
        health.playerExplosion = Engine.Prefab("PlayerExplosion");
        if (index == 2)
            ui.AddComponent<WaveClear>().style = new GUIStyle();
        else if (index == 3)
            ui.AddComponent<WaveClear1>().style = new GUIStyle();
        else
            ui.AddComponent<WaveClear2>().style = new GUIStyle();

        // One boss on Level-1, two on Level-2, three on Level-3; an unused slot holds an empty object.
        BossEnemyFuture bosses = new GameObject("Bosses").AddComponent<BossEnemyFuture>();
        bosses.boss = Boss("Boss", index);
        bosses.bossL2 = index >= 3 ? Boss("BossL2", index) : new GameObject("EmptySlot");
        bosses.bossL3 = index == 4 ? Boss("BossL3", index) : new GameObject("EmptySlot");

        Enemy(Make("Enemy", 6, 2));
        Make("LifeBallon", 2, 3).AddComponent<LifeBallon>();
        Make("Advert", 0, -4).AddComponent<buttonFontion>();
    }

    /// <summary>Held hidden, as in the scene file, so that its scripts start when it is shown.</summary>
    static GameObject Boss(string name, int index)
    {
        GameObject boss = Make(name, 5, 0);
        boss.SetActive(false);
        boss.AddComponent<Rigidbody2D>();
        boss.AddComponent<EnemyHealth>();
        if (index == 3)
            boss.AddComponent<boosShootL2>().bossEnemyExplosion = Engine.Prefab("BossExplosion");
        else
            boss.AddComponent<boosShootL3>().bossEnemyExplosion = Engine.Prefab("BossExplosion");
        return boss;
    }

    static GameObject Enemy(GameObject enemy)
    {
        enemy.AddComponent<enmeyBulletDestroy>().bullet = Engine.Prefab("EnemyBullet");
        return enemy;
    }

    static GameObject Make(string name, float x, float y)
    {
        GameObject g = new GameObject(name);
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }

    static Texture2D Art(string name)
    {
        return new Texture2D { name = name };
    }

    static GUISkin Skin(int styles)
    {
        GUISkin skin = new GUISkin { customStyles = new GUIStyle[styles] };
        for (int i = 0; i < styles; i++)
            skin.customStyles[i] = new GUIStyle();
        return skin;
    }
}
