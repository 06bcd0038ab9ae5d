using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameplayTests
{
    [Theory]
    [InlineData(typeof(Level1))]
    [InlineData(typeof(Level2))]
    [InlineData(typeof(Level3))]
    [InlineData(typeof(Level4))]
    [InlineData(typeof(Level5))]
    [InlineData(typeof(Level6))]
    [InlineData(typeof(Level7))]
    [InlineData(typeof(Level8))]
    [InlineData(typeof(Level9))]
    [InlineData(typeof(Level10))]
    public void Level_runs_its_whole_schedule(Type level)
    {
        Host.Fresh();
        // Set before any frame runs. After 120 s the level's schedule is expected to have brought
        // it to 0.
        KillCount.kill = 5;
        // Host.Add returns dynamic, so the fields used below are looked up at run time. A level
        // class without one fails with a RuntimeBinderException, not at compile time.
        var script = Host.Add(level, "Level");
        Host.Wire(script);
        // With 0.25 s frames, the 28 frames checked below are 7 s during which the backup sound
        // object is active.
        ActiveFrames frames = script.backupSoundEffect.AddComponent<ActiveFrames>();
        Host.Run(120);
        Assert.Equal(0, KillCount.kill);
        Assert.False(script.countDownTimer1.activeSelf || script.countDownTimer2.activeSelf || script.countDownTimer3.activeSelf);
        Assert.Equal(28, frames.count); // the backup sound plays 7 s, once
        // rocketsolider4 of Level5 to Level10 is declared and never scheduled.
        var enemies = level.GetFields().Where(f => Regex.IsMatch(f.Name, @"^(solider|rocketsolider|enemyCar|enemyMovingCar|enemyTank)\d+$") && f.Name != "rocketsolider4");
        // The field name is the failure message, so a failing run names the inactive enemy.
        Assert.All(enemies, f => Assert.True(((GameObject)f.GetValue(script)).activeSelf, f.Name));
    }

    // Counts the frames in which its object is active when Update runs: the frames a sound on it plays.
    class ActiveFrames : MonoBehaviour
    {
        public int count;
        void Update() => count++;
    }

    [Fact]
    public void Level_counts_down_and_plays_the_troops_and_backup_sounds()
    {
        Host.Fresh();
        Level1 level = Host.Add<Level1>("Level1");
        Host.Wire(level);
        // Times count from the first frame. timer3 shows at 0.25 s, timer2 from 1.25 s, timer1
        // from 2.25 s, and none at 3.25 s.
        Host.Run(0.25f);
        Assert.True(level.countDownTimer3.activeSelf);
        Host.Run(1);
        Assert.Equal((false, true), (level.countDownTimer3.activeSelf, level.countDownTimer2.activeSelf));
        Host.Run(1);
        Assert.Equal((false, true), (level.countDownTimer2.activeSelf, level.countDownTimer1.activeSelf));
        Host.Run(1);
        Assert.False(level.countDownTimer1.activeSelf);

        // At 14 s the troops sound is still off. At 14.5 s solider1 and that sound are on.
        Host.Run(10.75f);
        Assert.False(level.enemyTropsCommingSoundEffect.activeSelf);
        Host.Run(0.5f);
        Assert.True(level.solider1.activeSelf && level.enemyTropsCommingSoundEffect.activeSelf);

        // At 24.5 s the backup sound is still off. It starts at 24.75 s, is on at 31.5 s and is
        // off at 31.75 s: the 7 s, or 28 frames, counted above.
        Host.Run(10);
        Assert.True(level.solider4.activeSelf);
        Assert.False(level.backupSoundEffect.activeSelf);
        Host.Run(0.25f);
        Assert.True(level.backupSoundEffect.activeSelf);
        Host.Run(6.75f);
        Assert.True(level.backupSoundEffect.activeSelf);
        Host.Run(0.25f);
        Assert.False(level.backupSoundEffect.activeSelf);
    }

    [Fact]
    public void Gun_fires_while_held_and_reloads_past_50_shots()
    {
        Host.Fresh();
        PersonGunFiring gun = Host.Add<PersonGunFiring>("Gun");
        var prefabs = new GameObject("Prefabs");
        // The templates sit under an inactive object, and the clones are found below by their
        // (Clone) names.
        prefabs.SetActive(false);
        gun.BulletPrefab = Host.Add<Rigidbody>("Bullet");
        gun.BulletPrefab.gameObject.AddComponent<BulletDestruction>();
        gun.fireEffectPrefab = Host.Add<Rigidbody>("Effect");
        gun.BulletPrefab.transform.SetParent(prefabs.transform);
        gun.fireEffectPrefab.transform.SetParent(prefabs.transform);
        Host.Wire(gun);
        // Set after Wire gave barrelEnd its own object. The bullet clone must appear at exactly
        // this point.
        gun.barrelEnd.position = new Vector3(0, 1, 2);
        gun.Firingup();
        Host.Run(0.25f);
        gun.Firingdown();
        GameObject bullet = GameObject.Find("Bullet(Clone)");
        Assert.Equal((0f, 1f, 2f), (bullet.transform.position.x, bullet.transform.position.y, bullet.transform.position.z));
        Assert.Equal(5000, bullet.GetComponent<Rigidbody>().appliedForce.z);
        Assert.NotNull(GameObject.Find("Effect(Clone)"));
        // The bullet is gone within 2 s of the first frame: it is found at 1.75 s but not at 2 s.
        Host.Run(1.5f);
        Assert.NotNull(GameObject.Find("Bullet(Clone)"));
        Host.Run(0.25f);
        Assert.Null(GameObject.Find("Bullet(Clone)"));

        // Fire is held again from here. At 12.25 s the button is still open; at 12.5 s the count
        // reads 51 and the button closes for the reload.
        gun.Firingup();
        Host.Run(12.25f);
        Assert.True(gun.firingbutton.interactable);
        Host.Run(0.25f);
        Assert.Equal(51, gun.gunMagzine);
        Assert.False(gun.firingbutton.interactable);
        Host.Run(2.75f);
        // Releasing during the reload neither fires nor ends it early. At 15.5 s, 3 s after the
        // button closed, the count is 0 and the button is open.
        gun.Firingdown();
        Assert.Equal(51, gun.gunMagzine); // held through the reload, it fires nothing
        Assert.False(gun.firingbutton.interactable);
        Host.Run(0.25f);
        Assert.Equal((0, true), (gun.gunMagzine, gun.firingbutton.interactable));
    }

    /// <summary>
    /// dying is the death animation. disappear is the seconds from the fatal hit until the
    /// soldier's object turns off: 3 for the rifle soldier, 2 for the rocket soldier.
    /// </summary>
    [Theory]
    [InlineData(typeof(Soldierdie), "Daying_on_belt", 3)]
    [InlineData(typeof(RocketSoldierdie), "MRG_Daying_on_belt", 2)]
    public void Soldier_walks_dies_of_four_bullets_and_counts_the_kill(Type type, string dying, float disappear)
    {
        Host.Fresh();
        // One kill must raise kill from 2 to 3 and score by 22, from 44 to 66.
        KillCount.kill = 2;
        KillCount.score = 44;
        var soldier = Host.Add(type, "Soldier");
        soldier.CompleteSoldier = soldier.gameObject;
        // active: true starts the wired objects on, so the test can see healthDisapper and Fire
        // turn off. Blood is then turned off so the test can see it come on.
        Host.Wire(soldier, active: true);
        soldier.Blood.SetActive(false);
        soldier.Soldier.AddComponent<Animation>();
        // A speed of 2 over one 0.25 s frame moves the soldier 0.5 along z toward the target.
        soldier.speed = 2f;
        soldier.target.position = new Vector3(0, 0, 10);
        Host.Run(0.25f);
        Assert.Equal(0.5f, (float)soldier.transform.position.z);
        Assert.Equal(("Count: 2", "Score: 44"), ((string)soldier.countText.text, (string)soldier.scoreText.text));

        // Each bullet takes a quarter of the bar: three hits leave a scale of 0.25, and the fourth
        // leaves 0.
        for (int hit = 0; hit < 3; hit++) Host.Collide(soldier, Host.Tagged("Bullet"));
        Assert.Equal(0.25f, (float)soldier.crrentHealthbar.rectTransform.localScale.x);
        Assert.True(soldier.healthDisapper.activeSelf);
        Host.Collide(soldier, Host.Tagged("Bullet"));
        Assert.Equal(0f, (float)soldier.crrentHealthbar.rectTransform.localScale.x);
        Assert.False(soldier.healthDisapper.activeSelf || soldier.Fire.activeSelf);
        Assert.True(soldier.Blood.activeSelf);
        Assert.True(soldier.Soldier.GetComponent<Animation>().IsPlaying(dying));

        Host.Run(disappear - 0.25f);
        Assert.True(soldier.gameObject.activeSelf);
        Host.Run(0.25f);
        Assert.False(soldier.gameObject.activeSelf);
        Assert.Equal((3, 66), (KillCount.kill, KillCount.score));
        Assert.Equal(("Count: 3", "Score: 66"), ((string)soldier.countText.text, (string)soldier.scoreText.text));
    }

    [Fact]
    public void Soldiers_fire_on_touching_their_target_and_the_rocket_soldier_reloads_while_active()
    {
        Host.Fresh();
        Soldierdie soldier = Host.Add<Soldierdie>("Soldier");
        Host.Wire(soldier, active: true);
        Animation rifle = soldier.allactive.AddComponent<Animation>();
        soldier.gunactive.SetActive(false);
        Host.Collide(soldier, Host.Tagged("Target"));
        Assert.True(rifle.IsPlaying("Fire_standing") && soldier.gunactive.activeSelf);

        RocketSoldierdie rocket = Host.Add<RocketSoldierdie>("RocketSoldier");
        Host.Wire(rocket, active: true);
        Animation launcher = rocket.allactive.AddComponent<Animation>();
        Host.Run(0.25f);
        Host.Collide(rocket, Host.Tagged("Target"));
        Assert.True(launcher.IsPlaying("MRG_Fire_standing") && rocket.gunactive.activeSelf);
        // Counting from the contact at 0.25 s: the gun is off by 1.25 s, reloads with the gun back
        // on by 2.75 s and fires again by 4.75 s.
        Host.Run(1);
        Assert.False(rocket.gunactive.activeSelf);
        Host.Run(1.5f);
        Assert.True(launcher.IsPlaying("MRG_Reload_standing") && rocket.gunactive.activeSelf);
        Host.Run(2);
        Assert.True(launcher.IsPlaying("MRG_Fire_standing"));

        // With RocketSoilder off, the launcher is expected to stay on the reload animation for 4.5
        // s, longer than the cycle above.
        rocket.RocketSoilder.SetActive(false);
        Host.Run(4.5f);
        Assert.True(launcher.IsPlaying("MRG_Reload_standing"));
    }

    [Fact]
    public void Rifle_enemy_loses_a_quarter_to_each_sidefense_hit()
    {
        Host.Fresh();
        RifelEnemyHealth enemy = Host.Add<RifelEnemyHealth>("RifleEnemy");
        Host.Wire(enemy);
        Host.Run(0.25f);
        // The Bullet hit is expected to leave health alone. Only the sidefense hit takes 25 of
        // 100, giving a bar scale of 0.75.
        Host.Collide(enemy, Host.Tagged("Bullet"));
        Host.Collide(enemy, Host.Tagged("sidefense"));
        Assert.Equal(75, enemy.RifelEnemy);
        Assert.Equal(0.75f, enemy.crrentHealthbar.rectTransform.localScale.x);
    }

    [Fact]
    public void Player_health_falls_with_enemy_bullets_and_ends_the_game_at_0()
    {
        Host.Fresh();
        Time.timeScale = 0;
        PlayerHealth player = Host.Add<PlayerHealth>("Player");
        Host.Wire(player, active: true);
        player.GameOverScreen.SetActive(false);
        // Two hits of 0.9 each. The first leaves 0.9 and a bar scale of 0.009, which is 0.9 / 100;
        // the second ends the game.
        player.Playerhealth = 1.8f;
        Host.Run(0.25f);
        Assert.Equal(1, Time.timeScale);
        Host.Trigger(player, Host.Tagged("emebullet"));
        Assert.Equal(0.9f, player.Playerhealth);
        Assert.Equal(0.009f, player.crrentHealthbar.rectTransform.localScale.x);
        Host.Run(2);
        Assert.False(player.GameOverScreen.activeSelf);

        // Game over comes 2 s after the fatal hit: it is not shown at 1.5 s and is shown at 2 s.
        Host.Trigger(player, Host.Tagged("emebullet"));
        Host.Run(1.5f);
        Assert.False(player.GameOverScreen.activeSelf);
        Host.Run(0.5f);
        Assert.True(player.GameOverScreen.activeSelf);
        Assert.False(player.wayPointDisable.activeSelf || player.Carsoff.activeSelf);
        Assert.Equal((0f, 1), (Time.timeScale, PlayerPrefs.GetInt("pausemenu")));
    }

    [Fact]
    public void Mission_complete_shows_the_screen_and_unlocks_the_next_level()
    {
        Host.Fresh();
        MissionCompleteCollider complete = Host.Add<MissionCompleteCollider>("MissionComplete");
        // Only a Player-tagged contact counts, so the Enemy contact leaves gameplay on. waitTime 2
        // puts the screen 2 s after the Player contact.
        complete.colliderTag = "Player";
        complete.waitTime = 2;
        Host.Wire(complete);
        complete.gamePlayObject.SetActive(true);
        // With level3 active, only Level4 gets unlocked; Level3, Level5 and Level10 stay 0.
        complete.level3.SetActive(true);
        Host.Trigger(complete, Host.Tagged("Enemy"));
        Assert.True(complete.gamePlayObject.activeSelf);
        Host.Trigger(complete, Host.Tagged("Player"));
        Assert.False(complete.gamePlayObject.activeSelf);
        Assert.True(complete.missionCompleteObject.activeSelf && complete.missionCompleteCamera.activeSelf);
        Host.Run(1.75f);
        Assert.False(complete.MissionCompleteScreen.activeSelf);
        Host.Run(0.25f);
        Assert.True(complete.MissionCompleteScreen.activeSelf);
        Assert.Equal(new[] { 0, 1, 0, 0 }, new[] { 3, 4, 5, 10 }.Select(i => PlayerPrefs.GetInt("Level" + i)));
    }

    [Fact]
    public void Levels_11_to_15_unlock_in_turn_pause_and_leave()
    {
        Host.Fresh();
        LevelComplete11to15 complete = Host.Add<LevelComplete11to15>("LevelComplete");
        Host.Wire(complete);
        Host.Trigger(complete, Host.Tagged("car"));
        Host.Run(3);
        Assert.True(complete.MissionCompleteScreen.activeSelf);
        Assert.Equal((0f, 1), (Time.timeScale, PlayerPrefs.GetInt("pausemenu")));
        Host.Trigger(complete, Host.Tagged("car"));
        // After two car contacts, exactly Level11 and Level12 are saved as 1.
        Assert.Equal(new[] { 1, 1, 0 }, new[] { 11, 12, 13 }.Select(i => PlayerPrefs.GetInt("Level" + i)));

        complete.MenuScene();
        Host.Run(0.25f);
        Assert.Equal("Menu", Host.Scene);
        // The Menu load destroyed the first script's object, so a new one is added to press
        // LevelSelect.
        Host.Add<LevelComplete11to15>("LevelComplete").LevelSelect();
        Host.Run(0.25f);
        Assert.Equal("EpisodeSelection", Host.Scene);
    }

    [Fact]
    public void Helicopter_lands_and_the_AI_helicopter_starts_4_s_later()
    {
        Host.Fresh();
        LevelPlayerHelicopterLanding landing = Host.Add<LevelPlayerHelicopterLanding>("Landing");
        landing.colliderTag = "Player";
        Host.Wire(landing);
        landing.president.SetActive(true);
        Animation helicopter = landing.playerHelicopter.AddComponent<Animation>();
        // The AI helicopter comes on 4 s after this contact: it is off at 3.75 s and on at 4 s.
        Host.Trigger(landing, Host.Tagged("Player"));
        Assert.False(landing.president.activeSelf);
        Assert.True(helicopter.IsPlaying("GroundAnimation"));
        Host.Run(3.75f);
        Assert.False(landing.playerHelicopterAI.activeSelf);
        Host.Run(0.25f);
        Assert.True(landing.playerHelicopterAI.activeSelf);
    }
}
