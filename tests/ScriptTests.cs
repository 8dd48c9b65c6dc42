using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in keeps its objects, PlayerPrefs, input and clock in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test sets a scene up as the Inspector would, beside a camera, then loads it and plays frames
/// as Unity's player does.
/// </summary>
public class ScriptTests
{
	static T Put<T>(string name = null) where T : MonoBehaviour
	{
		// Prefs are static, so values saved by an earlier test would carry over; for the same
		// reason each test saves its prefs only after Put.
		PlayerPrefs.DeleteAll();
		Inspector.AddCamera();
		return (T) Inspector.Put(typeof(T), name ?? typeof(T).Name);
	}

	static void Play()
	{
		PlayerLoop.LoadScene();
		PlayerLoop.Frame(1);
	}

	// The object that a GameObject or GUITexture field, such as "level2Locked", holds.
	static GameObject Part(object script, string field)
	{
		object value = script.GetType().GetField(field).GetValue(script);
		// A GUITexture field holds a component, so its object is returned; a GameObject field
		// holds the object itself.
		return value as GameObject ?? ((Component) value).gameObject;
	}

	static bool On(object script, string field)
	{
		return Part(script, field).active;
	}

	static void Set(object script, string field, bool on)
	{
		Part(script, field).active = on;
	}

	// Names the images of a car or level that are on: "Unlocked", "Locked" or "Pass".
	static string Shows(object script, string prefix)
	{
		// Parts the script lacks are skipped and names join in this order, so one part on gives
		// one word, two give "Unlocked Locked" and none gives an empty string.
		return string.Join(" ", new[] { "Unlocked", "Locked", "Pass" }
			.Where(part => script.GetType().GetField(prefix + part) != null && On(script, prefix + part)));
	}

	static void AssertNear(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 4);
		Assert.Equal(expected.y, actual.y, 4);
		Assert.Equal(expected.z, actual.z, 4);
	}

	[Fact]
	public void CarSelectionView_ShowsCar1UnlockedAndTheOthersLocked()
	{
		CarSelectionView view = Put<CarSelectionView>();
		Play();
		for (int car = 1; car <= 10; car++)
			Assert.Equal(car == 1 ? "Unlocked" : "Locked", Shows(view, "car" + car));
	}

	// A car menu whose cars all start locked with their colliders off, after one frame.
	static CarUnlockMenu Cars(params int[] saved)
	{
		CarUnlockMenu menu = Put<CarUnlockMenu>();
		for (int car = 1; car <= 10; car++)
		{
			Set(menu, "car" + car + "Unlocked", false);
			Set(menu, "car" + car + "Collider", false);
			// Cars(0, 1, 3) saves Savedcar1 = 0, Savedcar2 = 1 and Savedcar3 = 3; cars past the
			// arguments get no key, which GetInt reads as 0.
			if (car <= saved.Length)
				PlayerPrefs.SetInt("Savedcar" + car, saved[car - 1]);
		}
		Play();
		return menu;
	}

	[Fact]
	public void CarUnlockMenu_UnlocksACarOnlyByItsOwnSavedNumber()
	{
		CarUnlockMenu menu = Cars(1, 2);
		Assert.Equal("Unlocked", Shows(menu, "car1"));
		Assert.Equal("Unlocked", Shows(menu, "car2"));
		Assert.True(menu.car1Collider.active && menu.car2Collider.active);

		// Savedcar2 holds 1 here, not 2, so car 2 stays locked with its collider off, while car
		// 3's saved value matches its number.
		menu = Cars(0, 1, 3);
		Assert.Equal("Locked", Shows(menu, "car2"));
		Assert.False(menu.car2Collider.active);
		Assert.Equal("Unlocked", Shows(menu, "car3"));
		Assert.True(menu.car3Collider.active);
	}

	[Fact]
	public void CountdownTimer_CountsDownOneASecondThenShowsTheMenu()
	{
		CountdownTimer timer = Put<CountdownTimer>();
		timer.allowedTime = 2;
		GUIText text = (GUIText) timer.GetComponent(typeof(GUIText));
		// LoadScene calls only Awake, so the text must already read 2 before any frame; each
		// Frame(1) then passes one second.
		PlayerLoop.LoadScene();
		Assert.Equal("2", text.text);
		PlayerLoop.Frame(1);
		Assert.Equal("1", text.text);
		Assert.False(timer.MenuObject.active);
		PlayerLoop.Frame(1);
		Assert.Equal("0", text.text);
		Assert.True(timer.MenuObject.active);
	}

	[Fact]
	public void CountdownTimer_ShowsTheMenuAtOnceWithNoTimeAllowed()
	{
		CountdownTimer timer = Put<CountdownTimer>();
		timer.allowedTime = 0;
		Play();
		Assert.True(timer.MenuObject.active);
	}

	[Fact]
	public void DeleteAllPrefs_WipesTheSavedProgress()
	{
		Put<DeleteAllPrefs>();
		PlayerPrefs.SetInt("SavedLevel", 5);
		PlayerPrefs.SetInt("carSelect", 2);
		Play();
		Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Equal(0, PlayerPrefs.GetInt("carSelect"));
	}

	[Fact]
	public void HealthBar_FacesTheCamerasWay()
	{
		HealthBar bar = Put<HealthBar>();
		bar.transform.position = new Vector3(2, 0, 5);
		PlayerLoop.LoadScene();
		Transform camera = Camera.main.transform;
		// The camera turns after load but before the frame, so the bar's facing must be set during
		// that frame.
		camera.LookAt(new Vector3(3, 4, 5), Vector3.up);
		PlayerLoop.Frame(1);
		AssertNear(camera.rotation * Vector3.back, bar.transform.rotation * Vector3.forward);
		AssertNear(camera.rotation * Vector3.up, bar.transform.rotation * Vector3.up);
	}

	[Fact]
	public void HealthBar_SwitchesTheBarAndBothPartsTogether()
	{
		HealthBar bar = Put<HealthBar>();
		Play();
		bar.SetHealthEnabled(false);
		Assert.False(bar.active || bar.healthBar.active || bar.background.active);
		bar.SetHealthEnabled(true);
		Assert.True(bar.active && bar.healthBar.active && bar.background.active);
	}

	// A level map with level 1 open and the others locked in the scene, after one frame.
	static MenuLevelLock Map(int savedLevel)
	{
		MenuLevelLock map = Put<MenuLevelLock>();
		for (int level = 1; level <= 10; level++)
		{
			Set(map, "level" + level + "Unlocked", level == 1);
			Set(map, "level" + level + "Locked", level > 1);
			Set(map, "level" + level + "Pass", false);
			Set(map, "level" + level + "Collider", level == 1);
		}
		PlayerPrefs.SetInt("SavedLevel", savedLevel);
		Play();
		return map;
	}

	[Fact]
	public void MenuLevelLock_ShowsTheSavedProgressAndUnlocksCars()
	{
		// With SavedLevel 4 the three levels below are passed, level 4 is open, level 5 stays
		// locked, and car 1 is saved as unlocked.
		MenuLevelLock map = Map(4);
		Assert.Equal(new[] { "Pass", "Pass", "Pass", "Unlocked", "Locked" },
			Enumerable.Range(1, 5).Select(level => Shows(map, "level" + level)));
		Assert.Equal(1, PlayerPrefs.GetInt("Savedcar1"));

		Map(8);
		Assert.Equal(2, PlayerPrefs.GetInt("Savedcar2"));

		map = Map(11);
		Assert.All(Enumerable.Range(1, 10), level => Assert.Equal("Pass", Shows(map, "level" + level)));

		map = Map(0);
		Assert.Equal(new[] { "Unlocked", "Locked" }, new[] { Shows(map, "level1"), Shows(map, "level2") });
	}

	// Plays a frame with a click at the screen point (x, 300), where level N stands at x = 70 + 60 N.
	static string Click(float x)
	{
		// At x = 130 the focal length is 300 pixels, so the ray leans (130 − 400) / 300 = −0.9
		// units aside per unit ahead and reaches x = −9 at depth 10, where level 1's collider
		// stands.
		Input.mousePosition = new Vector3(x, 300, 0);
		Input.PressMouseButton(0);
		PlayerLoop.Frame(1);
		return Application.loadedLevelName;
	}

	[Fact]
	public void MenuLevelLock_LoadsTheLevelClickedWithinReach()
	{
		Map(2);
		Assert.Equal("level1", Click(130));

		Map(2);
		// Level 3 at x = 250 is locked with its collider off, and Raycast skips inactive objects,
		// so the level name stays null.
		Assert.Null(Click(250));

		MenuLevelLock map = Map(2);
		// Scaling from the camera at the origin keeps level 1 on the same ray but moves it from
		// about 13.5 to about 33.6 units away, and the click then loads nothing.
		map.level1Collider.transform.position = map.level1Collider.transform.position * 2.5f;
		Assert.Null(Click(130));
	}

	[Fact]
	public void MenuLevelLock_LoadsTheOpenLevel()
	{
		Map(2);
		Assert.Equal("level2", Click(190));

		Map(3);
		Assert.Equal("level3", Click(250));
	}

	[Fact]
	public void Mig_select_ShowsTheSavedCarOnly()
	{
		foreach (int carSelect in new[] { 2, 0 })
		{
			Mig_select select = Put<Mig_select>();
			select.mig1.active = select.mig2.active = select.mig3.active = false;
			PlayerPrefs.SetInt("carSelect", carSelect);
			Play();
			Assert.Equal(new[] { false, carSelect == 2, false }, new[] { select.mig1.active, select.mig2.active, select.mig3.active });
		}
	}

	[Fact]
	public void Mig_select2_PaintsTheBodyThatItsNamePicks()
	{
		Mig_select2 right = Put<Mig_select2>("Right");
		Play();
		Assert.All(new[] { right.m1, right.m2, right.m3, right.m4, right.m5, right.m6, right.m7, right.m8 },
			part => Assert.Same(right.body2, part.renderer.material.mainTexture));
		Assert.Equal(2, right.carSelect);

		Mig_select2 other = Put<Mig_select2>();
		other.pos = 6;
		Material material = other.m1.renderer.material;
		Play();
		Assert.Same(material, other.m1.renderer.material);
		Assert.Null(material.mainTexture);
	}

	[Fact]
	public void QuitOnEscape_QuitsOnlyOnEscape()
	{
		Put<QuitOnEscape>();
		Play();
		Assert.False(Application.isQuitting);
		Input.PressKey(KeyCode.Escape);
		// The key pressed now reaches GetKeyDown only after this frame's NextFrame, so quitting
		// shows once the frame has run.
		PlayerLoop.Frame(1);
		Assert.True(Application.isQuitting);
	}
}
