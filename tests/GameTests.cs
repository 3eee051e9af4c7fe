/*
 * Drives karakterMotor and the other game scripts through Scenes.Game and checks the objects,
 * sprites, labels and sounds they change. It covers the kapi and anahtar triggers, the answer
 * question and scores under both dil settings, death, the alarm, the scare trigger, the zombie and
 * the splash wait. The tests share static state such as PlayerPrefs, the scene list and Time, so
 * the assembly attribute turns off parallel runs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	static string Shown(GameObject g) => g.GetComponent<Text>().text;

	[Fact]
	public void KeysOpenDoors()
	{
		var m = Scenes.Game();
		Scenes.Enter("kapi1");
		Assert.True(m.kapiacsor.active);
		m.Kapiacolumlu();
		Assert.Null(GameObject.Find("kapi1"));
		Assert.Same(m.bosa, m.anahtari.GetComponent<Image>().sprite);
		Assert.False(m.kapiacsor.active);
		Scenes.Enter("kapi2");
		// Once kapi1 has been opened and the sprite is bosa, the prompt stays off at kapi2.
		Assert.False(m.kapiacsor.active);
		Scenes.Enter("anahtar");
		Assert.Null(GameObject.Find("anahtar"));
		Assert.Same(m.dolua, m.anahtari.GetComponent<Image>().sprite);
	}

	[Fact]
	public void QuestionChecksTheDoorsOpened()
	{
		PlayerPrefs.DeleteAll();
		var m = Scenes.Game();
		Scenes.Enter("kapi1");
		m.Kapiacolumlu();
		Scenes.Enter("soruyeri");
		Assert.True(m.soru.active);
		m.bittisorucevap(1);
		m.bittisorucevap(2);
		// Digits are appended as typed, so 1 then 2 shows 12. cevabısil clears them before the
		// single 1 that is checked.
		Assert.Equal("12", Shown(m.cevaptext));
		m.cevabısil();
		m.bittisorucevap(1);
		// Three seconds pass before the check, so the score reads 3. With PlayerPrefs cleared, the
		// best score shows the same value.
		Engine.Run(3);
		m.cevabıkontrolet();
		Assert.True(m.kazandimenu.active);
		Assert.False(m.soru.active);
		Assert.False(m.kapatilacakobjeler[0].active);
		Assert.Equal("Score : 3 SECOND", Shown(m.skor));
		Assert.Equal("BEST SCORE : 3 SECOND", Shown(m.enyuksekskor));

		// With dil set to 1 the labels change. The answer 0 with no door opened wins at 0 seconds,
		// while the best label still shows the stored 3.
		PlayerPrefs.SetInt("dil", 1);
		m = Scenes.Game();
		m.bittisorucevap(0);
		m.cevabıkontrolet();
		Assert.Equal("Skor : 0 SANIYE", Shown(m.skor));
		Assert.Equal("EN YUKSEK SKOR : 3 SANIYE", Shown(m.enyuksekskor));

		m = Scenes.Game();
		// Answering 1 with no door opened shows the lose menu, and so does checking with nothing
		// typed.
		m.bittisorucevap(1);
		m.cevabıkontrolet();
		Assert.True(m.yenildimenu.active);
		Assert.False(m.kazandimenu.active);
		Assert.False(m.soru.active);

		m = Scenes.Game();
		m.cevabıkontrolet();
		Assert.True(m.yenildimenu.active);
	}

	[Fact]
	public void DeathShowsTheLoseMenuAndTilts()
	{
		var m = Scenes.Game();
		m.ol();
		Assert.True(m.yenildimenu.active);
		Assert.False(m.kapatilacakobjeler[1].active);
		Assert.True(m.olumses.isPlaying);
		Engine.Run(1);
		// rotation.z is sampled after one second and again after three. It is expected to rise
		// from at least 0.1 toward sin(45°) ≈ 0.7071, the z of a 90 degree turn about z.
		float tilt = m.transform.rotation.z;
		Engine.Run(2);
		Assert.InRange(tilt, 0.1f, m.transform.rotation.z - 0.05f);
		Assert.InRange(m.transform.rotation.z, 0.6f, 0.7072f);
	}

	[Fact]
	public void AlarmBlinksThreeTimes()
	{
		var m = Scenes.Game();
		m.alarmver();
		// The lights are sampled at 0.5, 0.7, 1.3 and 1.7 seconds after alarmver. alarmses and
		// alarmmenu are expected only at the last sample.
		Assert.False(m.komplekapanacaklar[0].active);
		Engine.Run(0.5f);
		Assert.True(m.komplekapanacaklar[1].active);
		Engine.Run(0.2f);
		Assert.False(m.komplekapanacaklar[1].active);
		Engine.Run(0.6f);
		Assert.False(m.alarmmenu.active);
		Engine.Run(0.4f);
		Assert.True(m.komplekapanacaklar[0].active);
		Assert.True(m.alarmses.enabled);
		Assert.True(m.alarmmenu.active);
		m.alarmkapat();
		Assert.False(m.alarmses.enabled);
		Assert.False(m.alarmmenu.active);
	}

	[Fact]
	public void ScareShowsForASecond()
	{
		var m = Scenes.Game();
		Scenes.Enter("korkuyeri");
		Assert.True(m.scarry.active);
		Assert.True(m.korkuses.isPlaying);
		Assert.Null(GameObject.Find("korkuyeri"));
		// scarry is still shown at 0.8 s and gone by 1.1 s, which fits a one-second kapatac delay.
		Engine.Run(0.8f);
		Assert.True(m.scarry.active);
		Engine.Run(0.3f);
		Assert.False(m.scarry.active);
	}

	[Fact]
	public void ZombieFollowsAndAttacks()
	{
		var m = Scenes.Game();
		var zombie = GameObject.Find("zombi");
		var anim = zombie.GetComponent<Animator>();
		m.hareketetti();
		Engine.Run(0.1f);
		Assert.Equal(m.transform.position, zombie.GetComponent<NavMeshAgent>().destination);
		Assert.True(anim.GetBool("yuruyor"));
		m.durdu();
		// With the player stopped and the zombie 2.7 units away, its destination becomes the konum
		// child. At 2.1 units it attacks, and the lose menu follows about a second later.
		zombie.transform.position = new Vector3(0, 0, 2.7f);
		Engine.Run(0.1f);
		Assert.Equal(m.transform.FindChild("konum").position, zombie.GetComponent<NavMeshAgent>().destination);
		Assert.False(anim.GetBool("yuruyor"));
		m.hareketetti();
		zombie.transform.position = new Vector3(0, 0, 2.1f);
		Engine.Run(0.1f);
		Assert.True(anim.GetBool("saldiriyor"));
		Assert.False(m.yenildimenu.active);
		Engine.Run(1);
		Assert.True(m.yenildimenu.active);
		// Cleared by hand to check that the death sound is not started a second time.
		m.olumses.isPlaying = false;
		Engine.Run(1);
		Assert.False(m.olumses.isPlaying);
	}

	[Fact]
	public void SplashLoadsTheGameAfterItsWait()
	{
		Scenes.Splash();
		// After Splash's own 0.1 s, 1.9 more brings the time to about 2 s with the scene
		// unchanged. Another 0.2 passes the wait of 2 and loads Oyun.
		Engine.Run(1.9f);
		Assert.Equal("Splash", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("Oyun", Application.loadedLevelName);
	}
}
