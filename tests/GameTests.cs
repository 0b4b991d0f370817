/*
 * Plays the Game scene, reached from the menu, and checks throwing, the input lock between turns,
 * game over, hazard waves, objects that remove themselves, scrolling and trajectory dot contacts.
 * Input goes in as text commands through Do, and "wait" commands advance time. Results are read
 * from scene objects, from static flags on GameController and PauseManager, and from the console
 * log captured by Play.
 */
using System.Linq;

using UnityEngine;
using Xunit;

public class GameTests : Play {

	/// <summary>
	/// Looked up again on every access, so it always refers to the Player in the current test's
	/// scene.
	/// </summary>
	static PlayerController Thrower => Script<PlayerController> ("Player");

	/// <summary>
	/// Counts live objects named exactly "PlayerProjectile", so a destroyed throw lowers the count.
	/// </summary>
	static int Projectiles => Host.Objects.Count (o => o.name == "PlayerProjectile");

	[Fact]
	public void PlayLoadsTheGameWithTheChosenCharacterCostumeAndWeapon () {
		// The three flags are saved before Game loads the menu, so the start reads the bunny,
		// santa costume and camel weapon as chosen.
		foreach (string flag in new[] { "bun", "santa", "camel" })
			PlayerPrefs.SetInt (flag, 1);
		Game ();

		Assert.NotNull (Obj ("GameController"));
		// Where(Shown) keeps only active models, so matching a one-item array means the bunny is
		// active and the other four models are hidden.
		Assert.Equal (new[] { "BunnyModel" }, new[] { "DogModel", "CatModel", "ElephantModel", "TurtleModel", "BunnyModel" }.Where (Shown));
		Assert.True (Shown ("santaCostume"));
		Assert.False (Shown ("angelCostume"));
		// A throw is needed here, because the weapon's material can only be checked on a
		// projectile that exists.
		Do ("drag 300 300 100 100");
		Assert.Equal ("camel", Script<Renderer> ("PlayerProjectile").material.name);
	}

	/// <summary>
	/// Each row gives the press and release screen points, the projectile's z rotation in degrees
	/// and its x velocity one frame after release. Rows one and two drag in the same direction, so
	/// both give -45; the longer drag from 900,900 gives the higher speed, 1.84 against 1.42.
	/// </summary>
	[Theory]
	[InlineData (300, 300, 100, 100, -45f, 1.42f)]
	[InlineData (900, 900, 100, 100, -45f, 1.84f)]
	[InlineData (100, 300, 300, 100, -90f, 0f)]
	[InlineData (100, 100, 300, 300, 0f, 0f)]
	public void DragSetsAngleAndPowerAndReleaseThrows (int x1, int y1, int x2, int y2, float turn, float speedX) {
		Game ();
		Do ($"drag {x1} {y1} {x2} {y2}");
		// The pattern needs a count starting with 1 to 9, so at least one trajectory point must
		// have existed during the drag; the next line requires that none remain after release.
		Assert.Matches ("appeared while held: TrajectoryPoint\\(Clone\\) x[1-9]", Log);
		Assert.Null (Obj ("TrajectoryPoint(Clone)"));
		Assert.Contains ("Sound: shoot", Log);
		Assert.Equal (turn, Obj ("PlayerProjectile").transform.rotation.eulerAngles.z, 2);

		// Velocity is read only after one more frame, not straight after the drag.
		Host.Frame ();
		Assert.Equal (speedX, Script<Rigidbody> ("PlayerProjectile").velocity.x, 2);
	}

	[Fact]
	public void DragUnderTheMinimumPowerThrowsNothing () {
		Game ();
		// A 3-pixel drag is below the threshold, so even after 0.1 s no projectile, no counted
		// shot and no input lock appear.
		Do ("drag 300 300 303 300", "wait 0.1");

		Assert.Equal (0, Projectiles);
		Assert.Equal (0, GameController.playerArrowShot);
		Assert.True (PauseManager.enableInput);
	}

	[Fact]
	public void ThrowBlocksInputUntilItsHitPassesTheTurn () {
		Game ();
		// Input is already off 0.1 s after the first throw, so the second drag adds no projectile.
		Do ("drag 300 300 100 100", "wait 0.1");
		Assert.False (PauseManager.enableInput);
		Do ("drag 300 300 100 100");
		Assert.Equal (1, Projectiles);

		// A wall hit removes the projectile and leaves health at 100, but input returns only after
		// the 0.5 s wait that follows.
		Do ("hit PlayerProjectile Wall");
		Assert.Contains ("playerCurrentHealth: 100", Log);
		Assert.Equal (0, Projectiles);
		Assert.False (PauseManager.enableInput);
		Do ("wait 0.5");
		Assert.True (PauseManager.enableInput);
		Do ("drag 300 300 100 100");
		Assert.Equal (2, GameController.playerArrowShot);
	}

	[Fact]
	public void HitOnThePlayerEndsTheGame () {
		Game ();
		// The player's own projectile is sent into the Player after the input lock has lifted.
		Do ("drag 300 300 100 100", "wait 0.5", "hit PlayerProjectile Player", "wait 1");

		Assert.Contains ("Sound: hit", Log);
		// The three lines must appear in this order, one directly after the other.
		Assert.Contains ("playerCurrentHealth: 0\nPlayer is dead...\nGame over after 1 throws", Log);
		Assert.True (GameController.noMoreShooting);
		Assert.False (GameController.gameIsStarted);
		Assert.False (PauseManager.enableInput);
		// After game over a drag adds no throw, so the counter stays at 1.
		Do ("drag 300 300 100 100");
		Assert.Equal (1, GameController.playerArrowShot);
	}

	[Fact]
	public void SpawnerSendsWavesOfHazardsWithinItsBounds () {
		Game ();
		Do ("wait 1.5");

		GameObject[] hazards = Host.Objects.Where (o => o.name == "Coin(Clone)" || o.name == "Rock(Clone)").ToArray ();
		// 1.5 s is enough for one full wave of hazardCount coins and rocks.
		Assert.Equal (Script<EnemySpawner> ("EnemySpawner").hazardCount, hazards.Length);
		foreach (GameObject hazard in hazards) {
			// Coins are checked 2 units lower, matching the 2-unit rise shown in the next test, so
			// that both kinds share the x 1..8 and y -3..3 bounds.
			Vector3 at = hazard.transform.position - new Vector3 (0f, hazard.name == "Coin(Clone)" ? 2f : 0f, 0f);
			Assert.InRange (at.x, 1f, 8f);
			Assert.InRange (at.y, -3f, 3f);
		}
	}

	[Fact]
	public void CoinRisesAndShortLivedObjectsRemoveThemselves () {
		Game ();
		// Index 0 of the spawner's hazard array is used as the coin and index 1 as the rock.
		GameObject coin = Object.Instantiate (EnemySpawner.instance.hazard[0], new Vector3 (1f, 0f, 0f), Quaternion.identity);
		GameObject rock = Object.Instantiate (EnemySpawner.instance.hazard[1], new Vector3 (), Quaternion.identity);
		GameObject point = Object.Instantiate (Thrower.trajectoryHelper, new Vector3 (), Quaternion.identity);
		Do ("wait 0.5");
		Assert.Equal (2f, coin.transform.position.y);
		// The trajectory point has shrunk part way after 0.5 s, to between 0.26 and 0.99.
		Assert.InRange (point.transform.localScale.x, 0.26f, 0.99f);

		Do ("wait 0.6");
		// Unity's overloaded == reports a destroyed object as null. The point is gone by 1.1 s,
		// while the rock lasts past 1.1 s and is gone by 1.6 s.
		Assert.True (point == null);
		Assert.False (rock == null);
		Do ("wait 0.5");
		Assert.True (rock == null);
	}

	[Fact]
	public void ScrollersMoveWithTimeAndFollowTheCamera () {
		Game ();
		Material background = Script<Renderer> ("Background").material;
		float before = background.GetTextureOffset ("_MainTex").x;
		Do ("wait 1");
		// The background's texture offset advances 0.4 per second, checked to three decimals.
		Assert.Equal (0.4f, background.GetTextureOffset ("_MainTex").x - before, 3);

		// With the camera moved to x 12, one frame later the "Far" layer sits at x 10.
		Obj ("Main Camera").transform.position = new Vector3 (12f, 0f, -10f);
		Host.Frame ();
		Assert.Equal (10f, Obj ("Far").transform.position.x, 3);
	}

	[Fact]
	public void DotTouchingSomethingSolidIsStoredLoggedOnceAndDropped () {
		Game ();
		// Dot (1) touches a wall twice, Dot (2) touches another dot and Dot (3) touches the
		// Player. Only Dot (1) is stored, and only once.
		Do ("stay \"Dot (1)\" Wall", "stay \"Dot (1)\" Wall", "stay \"Dot (2)\" \"Dot (3)\"", "stay \"Dot (3)\" Player");

		Assert.Equal (new[] { "Dot (1)" }, Script<trajectoryScript> ("Player").collidedDots.Select (d => d.name));
		Assert.Single (Log.Split ('\n'), line => line == "Dot (1)");
		// Leaving the wall removes the dot from the stored list.
		Do ("exit \"Dot (1)\" Wall");
		Assert.Empty (Script<trajectoryScript> ("Player").collidedDots);
	}
}
