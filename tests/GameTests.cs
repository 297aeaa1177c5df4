/*
 * Plays each game scenario through Commands as typed input would, then reads the results from the
 * engine stub: the last OnGUI pass's marks, the scene's objects, shared statics and saved prefs.
 * Parallel runs are off because all of that state is static. The numbers given to load are scene
 * indices, so load 2 is Level-1, load 3 is Level-2 and load 4 is Level-3.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads a level through the example's scene wiring and plays it with the example's
/// input lines. The engine's statics outlive a load, so each test starts from a still device and
/// no pending kill or bomb.
/// </summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every one.
    /// </summary>
    public GameTests()
    {
        Scenes.Install();
        Input.acceleration = Vector3.zero;
        WaveClear.getCount = WaveClear1.getCount = WaveClear2.getCount = false;
        MouseController.bomb = 0;
    }

    static void Play(params string[] lines)
    {
        foreach (string line in lines)
            Commands.Run(line);
    }

    /// <summary>The boss stands the first count - 1 bullets and falls to the last.</summary>
    static void Shoot(string boss, int count)
    {
        for (int i = 1; i < count; i++)
            Play("trigger " + boss + " bullet");
        // Find sees only active objects: the boss is still up one frame after the next-to-last hit
        // and gone two frames after the last.
        Play("frames 1");
        Assert.True(GameObject.Find(boss));
        Play("trigger " + boss + " bullet", "frames 2");
        Assert.False(GameObject.Find(boss));
    }

    static bool Drew(string text)
    {
        return Engine.drawn.Any(m => m.text == text);
    }

    static int Buttons()
    {
        return Engine.drawn.Count(m => m.kind == "button");
    }

    static GameObject[] Named(string name)
    {
        // Includes hidden objects; copies are found under the prefab name plus "(Clone)", the name
        // Instantiate gives them.
        return Engine.objects.Where(g => g.name == name).ToArray();
    }

    static GeneratorScript Generator()
    {
        return GameObject.Find("Player").GetComponent<GeneratorScript>();
    }

    static void AssertVelocity(float x, float y)
    {
        Vector2 v = GameObject.Find("Boss").GetComponent<Rigidbody2D>().velocity;
        Assert.Equal((x, y), (v.x, v.y));
    }

    [Fact]
    public void Level1WavesBossAndCompletion()
    {
        // Level-1's waves clear at 5, 10 and 20 kills, taking the bombs to 1, 2 and then 4.
        Play("load 2", "prefs levelno 1", "kill 5");
        Assert.True(Drew("Wave 1 Clear") && Drew("Enemy:0/10"));
        Assert.Equal(1, MouseController.bomb);
        Play("kill 10");
        Assert.True(Drew("Wave 2 Clear") && Drew("Enemy:0/20"));
        Assert.Equal(2, MouseController.bomb);
        Play("kill 20");
        Assert.True(Drew("final Wave") && Drew("Enemy:0/30"));
        Assert.Equal(4, MouseController.bomb);
        // 30 more kills and two frames bring the boss up; 3 kills during the fight leave the
        // counter at 30/30 with the generator off.
        Play("kill 30", "frames 2", "kill 3");
        Assert.True(GameObject.Find("Boss") && Drew("Enemy:30/30"));
        Assert.False(Generator().enabled);
        Shoot("Boss", 53);
        // Completion comes after these 48 frames and within the next 20.
        Play("frames 48");
        Assert.False(RestartGame.Completed);
        Play("frames 20");
        Assert.True(RestartGame.Completed);
        Assert.Equal(2, PlayerPrefs.GetInt("levelno"));

        // 65 kills cover all four waves in one command; with levelno already 3, completion leaves
        // it at 3.
        Play("load 2", "prefs levelno 3", "kill 65", "frames 2");
        Shoot("Boss", 53);
        Play("frames 70");
        Assert.True(RestartGame.Completed);
        Assert.Equal(3, PlayerPrefs.GetInt("levelno"));
    }

    [Fact]
    public void Level2WavesAndTwoBosses()
    {
        Play("load 3", "prefs levelno 2", "kill 15");
        Assert.True(Drew("Wave 1 Clear") && Drew("Enemy: 0/20"));
        Play("kill 20", "frames 2", "kill 1");
        Assert.True(GameObject.Find("Boss") && Drew("Enemy: 20/20"));
        Assert.False(Generator().enabled);
        Shoot("Boss", 74);
        // The Level-2 boss takes 74 hits and leaves one explosion copy; its defeat clears wave 2
        // and turns the generator back on.
        Assert.Empty(Named("Boss"));
        Assert.Single(Named("BossExplosion(Clone)"));
        Assert.True(Drew("Wave 2 Clear") && Generator().enabled);
        Assert.Equal(2, MouseController.bomb);
        Play("kill 29");
        Assert.True(Drew("final Wave"));
        Assert.Equal(4, MouseController.bomb);
        // 40 kills bring up BossL2 and take the bombs from 4 to 8.
        Play("kill 40", "frames 2");
        Assert.True(GameObject.Find("BossL2"));
        Assert.False(Generator().enabled);
        Assert.Equal(8, MouseController.bomb);
        Shoot("BossL2", 74);
        Assert.True(RestartGame.Completed);
        Play("frames 70");
        Assert.Equal(3, PlayerPrefs.GetInt("levelno"));
    }

    [Fact]
    public void Level3WavesAndThreeBosses()
    {
        // Starts without a saved levelno; completing the last level leaves none saved.
        PlayerPrefs.saved.Remove("levelno");
        Play("load 4", "kill 20");
        Assert.True(Drew("Wave 1 Clear") && Drew("Enemy: 0/25"));
        Play("kill 25", "frames 2");
        Shoot("Boss", 53);
        Assert.True(Drew("Wave 2 Clear") && Drew("Enemy: 0/35") && Generator().enabled);
        Play("kill 35", "frames 2");
        Shoot("BossL2", 53);
        Assert.True(Drew("Final Wave") && Drew("Enemy: 0/45"));
        Play("kill 45", "frames 2");
        Assert.Equal(7, MouseController.bomb);
        Shoot("BossL3", 53);
        Play("frames 70");
        Assert.False(GameObject.Find("Boss") || GameObject.Find("BossL2") || GameObject.Find("BossL3"));
        Assert.True(RestartGame.Completed);
        Assert.False(PlayerPrefs.saved.ContainsKey("levelno"));
    }

    [Fact]
    public void BossesTurnAtTheWallsAfterTheirDelay()
    {
        // 35 and 45 kills reach the first boss on Level-2 and Level-3; each start string is split
        // into two command lines.
        foreach (string start in new[] { "load 3\nkill 35", "load 4\nkill 45" })
        {
            Play(start.Split('\n'));
            Play("frames 2");
            float y = GameObject.Find("Boss").transform.position.y;
            Play("frames 6");
            // Six frames, a tenth of a second, raise y by 0.5, which is the 5 units a second of
            // the (0, 5) velocity.
            Assert.Equal(y + 0.5f, GameObject.Find("Boss").transform.position.y, 3);
            Turn("upCelling", 60, (0, 5), (-2.5f, 0));
            Turn("downCelling", 30, (-2.5f, 0), (0, 5));
            Turn("leftWall", 60, (0, 5), (5, 0));
            Turn("RightWall", 30, (5, 0), (-2.5f, 0));
        }
    }

    static void Turn(string wall, int frames, (float x, float y) before, (float x, float y) after)
    {
        // The new velocity must not have appeared 5 frames before the delay and must be set 5
        // frames after it, so upCelling turns between frames 55 and 65.
        Play("collide Boss " + wall, "frames " + (frames - 5));
        AssertVelocity(before.x, before.y);
        Play("frames 10");
        AssertVelocity(after.x, after.y);
    }

    [Fact]
    public void GameOverShowsAfterHalfASecondAndRetries()
    {
        Play("load 3", "frames 1", "damage 1", "frames 1");
        Assert.False(GameObject.Find("Player"));
        Assert.Single(Named("PlayerExplosion(Clone)"));
        // The game-over flag is still down 26 frames after the death and up by 36, about half a
        // second.
        Play("frames 25");
        Assert.False(RestartGame.dead);
        Play("frames 10");
        Assert.True(RestartGame.dead && Drew("failL2"));
        // With time scale 0, Engine.Frame gives a deltaTime of 0, so game time stops until retry
        // restores 1.
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(2, Buttons());
        // Taps are in screen pixels, y down: 496,352 is retry and reloads Level-2; 352,352 goes
        // back to scene 0, Menu.
        Play("tap 496 352", "frames 1");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(1, Health.barDisplay);
        Assert.Equal(1, Time.timeScale);
        Assert.True(GameObject.Find("Player") && !RestartGame.dead);
        Play("damage 1", "frames 40", "tap 352 352");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void LevelCompletedButtons()
    {
        Play("load 2", "frames 1");
        RestartGame.Completed = true;
        Play("frames 1");
        Assert.True(Drew("levelCompletedBG"));
        Assert.False(Generator().enabled);
        // 416,290 loads the next level and 416,338 the level select; on Level-3 only one button is
        // drawn.
        Play("tap 416 290");
        Assert.Equal(3, Application.loadedLevel);
        Play("frames 1");
        RestartGame.Completed = true;
        Play("tap 416 338");
        Assert.Equal(1, Application.loadedLevel);
        Play("load 4", "frames 1");
        RestartGame.Completed = true;
        Play("frames 1");
        Assert.Equal(1, Buttons());
    }

    [Fact]
    public void HealthBarFillsWithHealthLeftBesideTheLevelsIcon()
    {
        for (int level = 2; level <= 4; level++)
        {
            // Half health gives a fill starting at x 73.6 and 117.6 wide on every level, beside
            // the icons playerL1 to playerL3.
            Play("load " + level, "frames 1", "damage 0.5", "frames 1");
            Engine.Mark fill = Engine.drawn.Single(m => m.text == "fullTex");
            Assert.Equal((73.6f, 117.6f), (fill.rect.x, fill.rect.width));
            Assert.Equal("playerL" + (level - 1), Engine.drawn.Single(m => m.text.StartsWith("playerL")).text);
        }
    }

    [Fact]
    public void BombButtonSpendsABomb()
    {
        Play("load 2", "frames 1");
        // The bomb button is drawn only while a bomb is held; spending the last one removes it, so
        // the second tap adds no bomb.
        Assert.Equal(0, Buttons());
        MouseController.bomb = 1;
        Play("frames 1");
        Assert.Equal(1, Buttons());
        Play("tap 752 372");
        Assert.Equal(0, MouseController.bomb);
        Vector3 bomb = Named("Bomb(Clone)").Single().transform.position;
        Assert.Equal((-6f, 0f), (bomb.x, bomb.y));
        Play("frames 1", "tap 752 372");
        Assert.Single(Named("Bomb(Clone)"));
        Assert.Equal(0, Buttons());
    }

    [Fact]
    public void TiltMovesThePlayerNoFasterThanOne()
    {
        Play("load 2", "frames 1", "tilt 0.5", "frames 60");
        // Tilt 0.5 over 60 frames moves 60 × 0.5 × 50 / 3600, about 0.4167. Tilt -3 is held to -1,
        // so the next 60 frames move twice that, from 0.4167 down to -0.4167.
        Assert.Equal(60 * 0.5f * 50 / 3600, GameObject.Find("Player").transform.position.y, 4);
        Play("tilt -3", "frames 60");
        Assert.Equal(60 * -0.5f * 50 / 3600, GameObject.Find("Player").transform.position.y, 4);
    }

    [Fact]
    public void LifeBalloonHealsThePlayerOnly()
    {
        // At full health the balloon leaves health at 1 and is removed.
        Play("load 2", "frames 1", "trigger LifeBallon Player");
        Assert.Equal(1, Health.barDisplay);
        Assert.False(GameObject.Find("LifeBallon"));
        // Touched by anything but the player, the balloon stays; the player's touch adds 0.1,
        // taking 0.5 to 0.6, and removes it.
        Play("load 2", "frames 1", "damage 0.5", "trigger LifeBallon bullet");
        Assert.Equal(0.5f, Health.barDisplay);
        Assert.True(GameObject.Find("LifeBallon"));
        Play("trigger LifeBallon Player");
        Assert.Equal(0.6f, Health.barDisplay, 5);
        Assert.False(GameObject.Find("LifeBallon"));
    }

    [Fact]
    public void EnemyFiresTwoBulletsAtStartFire()
    {
        Play("load 2", "frames 1", "trigger Enemy bullet");
        Assert.Empty(Named("EnemyBullet(Clone)"));
        // A bullet's trigger fires nothing; a startFire trigger fires two bullets, at the enemy's
        // x of 6 and 1.7 further on.
        Play("trigger Enemy startFire");
        var shots = Named("EnemyBullet(Clone)").Select(g => (g.transform.position.x, g.transform.position.y));
        Assert.Equal(new[] { (6f, 2f), (7.7f, 2f) }, shots);
    }

    [Fact]
    public void AdvertOpensItsAddress()
    {
        TextWriter output = Console.Out;
        StringWriter captured = new StringWriter();
        // OpenURL writes to standard output, so it is captured here and restored in finally even
        // if a command throws.
        Console.SetOut(captured);
        try
        {
            Play("load 2", "frames 1", "touch Advert");
        }
        finally
        {
            Console.SetOut(output);
        }
        Assert.Contains("open http://studio-news.example", captured.ToString());
    }

    [Fact]
    public void GeneratorSendsEnemiesOnlyWhileOn()
    {
        // 250 frames are about 4.17 s of game time; with a 2 s spawn time that makes two enemies,
        // each at the player's x of -6 plus 12 and a height within ±3.
        Play("load 2", "frames 250");
        GameObject[] enemies = Named("Enemy(Clone)");
        Assert.Equal(2, enemies.Length);
        Assert.All(enemies, e => Assert.True(e.transform.position.x == 6 && Math.Abs(e.transform.position.y) <= 3));
        Generator().enabled = false;
        Play("frames 250");
        Assert.Equal(2, Named("Enemy(Clone)").Length);
    }
}
