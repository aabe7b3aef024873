/*
 * Plays whole scenes through a player's input. Each test loads a scene, then hands lines such as
 * "30 W LeftShift", "95" or "click NextCourse.Do" to Program.Run, and checks the objects that it
 * finds by type, or by name for the animals. Helpers hold the checks that recur, such as the three
 * views that swap when aiming starts or ends. Each check reads the state left by the lines run
 * before it, so the order of Run calls inside a test matters.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The jobs as a player plays them: the example's scenes, frames, input and button clicks.</summary>
public class GameTests
{
    /// <summary>
    /// Where the player and the cat stand when PlayingCourse1 loads. The throws and the distances
    /// shown are measured from these two points.
    /// </summary>
    static readonly Vector3 PlayerStart = new Vector3(0, 1, 0), CatStart = new Vector3(0, 0.5f, 8);

    static void Load(string scene)
    {
        Scenes.Register();
        Host.Load(scene);
    }

    /// <summary>
    /// Runs the lines one at a time, in the order given.
    /// </summary>
    static void Run(params string[] lines)
    {
        foreach (var line in lines)
            Program.Run(line);
    }

    static T Find<T>() => UnityEngine.Object.FindObjectOfType<T>();
    /// <summary>
    /// Single throws when no animal, or more than one, has the name, so a test fails here if a
    /// scene renames or duplicates an animal.
    /// </summary>
    static BallObject Animal(string name) => UnityEngine.Object.FindObjectsOfType<BallObject>().Single(b => b.name == name);
    /// <summary>
    /// Passing true finds the camera while its object is inactive, which is its state during
    /// aiming.
    /// </summary>
    static GameObject FirstPersonCamera() => Find<Player>().GetComponentInChildren<Camera>(true).gameObject;

    static Vector3[] Curve()
    {
        var curve = Find<LineLenderers>().curveLineRenderer;
        return Enumerable.Range(0, curve.positionCount).Select(curve.GetPosition).ToArray();
    }

    /// <summary>
    /// The distance must be strictly below the tolerance. The tolerance is 0.01 by default; the
    /// walking checks pass 0.1.
    /// </summary>
    static void AssertNear(Vector3 expected, Vector3 actual, float tolerance = 0.01f) =>
        Assert.True(Vector3.Distance(expected, actual) < tolerance, $"expected {expected}, was {actual}");

    /// <summary>
    /// The three views switch together. When aiming, the target camera and the player's line
    /// renderer are on and the first-person camera is off; when walking, it is the reverse.
    /// </summary>
    static void AssertWalking(bool aiming)
    {
        var player = Find<Player>();
        Assert.Equal(aiming, player.targetCamera.gameObject.activeSelf);
        Assert.Equal(!aiming, FirstPersonCamera().activeSelf);
        Assert.Equal(aiming, player.GetComponentInChildren<LineRenderer>(true).gameObject.activeSelf);
    }

    /// <summary>
    /// Takes the walk and pick-up used in the throw test, tilts the aim with MouseY, presses Mouse0
    /// over 26 frames, then waits 95 frames for the landing.
    /// </summary>
    static void ThrowIntoTheGoal() => Run("30 W", "1 E", "1 MouseY=0.2", "26 Mouse0", "1", "95");

    [Fact]
    public void MainMenuFadesToBlackThenLoadsTheFirstCourseAndExitEndsTheRun()
    {
        Load("MainMenu");
        var layoutBlack = Find<MainMenu>().layoutBlack;
        Run("10");
        Assert.False(layoutBlack.activeSelf);

        Run("click MainMenu.GameStart", "30");
        Assert.True(layoutBlack.activeSelf);
        // Thirty frames after the click the fade is about halfway, with alpha between 0.45 and
        // 0.55. After 29 more frames it is near 1 but the scene is still the menu; three frames
        // later the course is loaded.
        Assert.InRange(layoutBlack.GetComponent<Image>().color.a, 0.45f, 0.55f);
        Run("29");
        Assert.InRange(layoutBlack.GetComponent<Image>().color.a, 0.95f, 1f);
        Assert.Equal("MainMenu", Host.scene);
        Run("3");
        Assert.Equal("PlayingCourse1", Host.scene);

        Load("MainMenu");
        Run("click MainMenu.Exit");
        Assert.True(Host.quit);
    }

    [Fact]
    public void WalkingFollowsTheMouseTurnedYawFasterWithShiftAndSoundsOnlyOnWasd()
    {
        Load("PlayingCourse1");
        Run("1");
        var hud = Find<MetricsController>();
        // Course 1 opens on hole 1, with a goal of 4 shots and 4 shots left.
        Assert.Equal(new[] { "1", "4", "4" }, new[] { hud.holeNameTextComponent.text, hud.goalHitTextComponent.text, hud.leftHitTextComponent.text });
        var player = Find<Player>();
        var walkSound = player.walkSound.GetComponent<AudioSource>();

        Run("30 W");
        // Thirty frames of W from PlayerStart reach z = 2.5 with x unchanged, so the player starts
        // out facing +Z.
        AssertNear(new Vector3(0, 1, 2.5f), player.transform.position);
        Assert.True(walkSound.isPlaying);
        // After the MouseX turn, W moves the player along +X instead. Thirty frames with LeftShift
        // cover 5 units, twice the 2.5 walked without it.
        Run("1 MouseX=18", "30 W LeftShift");
        AssertNear(new Vector3(5, 1, 2.5f), player.transform.position, 0.1f);
        Run("1");
        Assert.False(walkSound.isPlaying);
        // The arrow key moves the player one more unit along +X but, unlike W, leaves the walk
        // sound off.
        Run("12 UpArrow");
        AssertNear(new Vector3(6, 1, 2.5f), player.transform.position, 0.1f);
        Assert.False(walkSound.isPlaying);
    }

    [Fact]
    public void ThrowingAnAnimalCountsAShotRecordsTheLandingAndReturnsToWalking()
    {
        Load("PlayingCourse1");
        var player = Find<Player>();
        var cat = Animal("Cat");
        var hud = Find<MetricsController>();
        Run("30 W");
        // After 30 frames of W the cat is in reach, and the prompt shows one unit above it.
        Assert.True(player.giveText.gameObject.activeSelf);
        AssertNear(CatStart + Vector3.up, player.giveText.position);
        Run("1 E");
        AssertWalking(aiming: true);

        Run("1", "21 Mouse0", "1", "1 Mouse0", "1");
        // The throw counts as one shot, so 4 shots left become 3.
        Assert.Equal("3", hud.leftHitTextComponent.text);
        Run("93");
        // The cat keeps its start and its landing. The landing lies straight ahead on +Z, beyond
        // 20 units, at the cat's starting height.
        Assert.Equal(2, cat.positions.Count);
        AssertNear(CatStart, cat.positions[0]);
        AssertNear(new Vector3(0, 0.5f, cat.positions[1].z), cat.positions[1]);
        Assert.True(cat.positions[1].z > 20);
        // The distance shown is measured from PlayerStart, not CatStart, to where the cat now
        // lies, with one decimal.
        Assert.Equal(Vector3.Distance(PlayerStart, cat.transform.position).ToString("F1"), hud.distanceTextComponent.text);
        AssertWalking(aiming: false);

        Run("24 D", "66 W LeftShift");
        Assert.True(player.transform.position.z > 18);
        // From the new spot a small MouseX turn sends the second throw about 35 degrees off +Z,
        // measured as Atan2(x, z) of the step between the landings.
        Run("1 E", "1 MouseX=0.5", "21 Mouse0", "1", "95");
        Assert.Equal(3, cat.positions.Count);
        var second = cat.positions[2] - cat.positions[1];
        Assert.InRange(System.Math.Atan2(second.x, second.z) * 180 / System.Math.PI, 34.5, 35.5);
        Assert.Equal(cat.positions, Curve());
    }

    [Fact]
    public void AimingIsCancelledByEOrTheRightButtonWithNoShot()
    {
        Load("PlayingCourse1");
        var player = Find<Player>().transform;
        Run("30 W", "1 E", "1", "1 E");
        AssertWalking(aiming: false);
        Run("30 S", "12 D", "1 E", "1");
        AssertWalking(aiming: true);
        // The right button also cancels the aim, and no shot is counted: 4 are still left.
        Run("1 Mouse1");
        AssertWalking(aiming: false);
        Assert.Equal("4", Find<MetricsController>().leftHitTextComponent.text);
        var at = player.position;
        // Walking works again after the cancel: 12 frames of S move the player one unit back along
        // Z.
        Run("12 S");
        AssertNear(at - new Vector3(0, 0, 1), player.position, 0.1f);
    }

    [Fact]
    public void OnlyAnAnimalInReachOnTheTransparentFXLayerCanBePickedUp()
    {
        Load("PlayingCourse1");
        var player = Find<Player>();
        Run("1 E");
        Assert.False(player.giveText.gameObject.activeSelf);
        AssertWalking(aiming: false);

        // After 30 frames of W the cat is in reach, yet on the Default layer it cannot be picked
        // up.
        Animal("Cat").gameObject.layer = LayerMask.NameToLayer("Default");
        Run("30 W", "1 E");
        Assert.False(player.giveText.gameObject.activeSelf);
        AssertWalking(aiming: false);
    }

    [Fact]
    public void TheYouSuckPanelShowsOnceTheShotsReachFailScroeNum()
    {
        Load("PlayingCourse1");
        Run("1");
        var hud = Find<MetricsController>();
        // failScroeNum − 1 hits leave the panel hidden, and the next hit shows it. With 4 shots
        // left at the start and one fewer per hit, "-6" means ten hits.
        for (int i = 1; i < hud.failScroeNum; i++)
            hud.Hit();
        Assert.False(hud.youSuckPanelGameObject.activeSelf);
        hud.Hit();
        Assert.True(hud.youSuckPanelGameObject.activeSelf);
        Assert.Equal("-6", hud.leftHitTextComponent.text);
    }

    [Fact]
    public void AnAnimalInTheGoalEndsPlayAndShowsTheResult()
    {
        Load("PlayingCourse1");
        ThrowIntoTheGoal();
        var player = Find<Player>().transform;
        var at = player.position;
        Run("30 W");
        Assert.False(Find<GameManager>().isPlay);
        // Once the cat is in the goal, isPlay is false and 30 frames of W leave the player where
        // it was.
        AssertNear(at, player.position);

        var clearCamera = Find<ClearCamera>();
        Assert.True(clearCamera.forwardCamera.gameObject.activeSelf && clearCamera.backwardCamera.gameObject.activeSelf);
        Assert.Equal(20, clearCamera.forwardCamera.orthographicSize);
        var goal = Find<Goaler>().transform.position;
        // After a goal the curve holds only two points, the cat's start and the goal, and the
        // pivot marker stands at the goal.
        Assert.Equal(new[] { CatStart, goal }, Curve());
        var pivot = Find<LineLenderers>().pivotGameObject;
        Assert.True(pivot.activeSelf);
        AssertNear(goal, pivot.transform.position);

        var hud = Find<MetricsController>();
        Assert.True(hud.wholeScoreGameObject.activeSelf);
        // One stroke against a goal of 4 gives a score of -3, that is 1 − 4. The distance is
        // measured from CatStart to the goal.
        Assert.Equal(new[] { "1", Vector3.Distance(CatStart, goal).ToString("F1"), "-3" },
            new[] { hud.strokeSeriesGameObject, hud.distanceSeriesGameObject, hud.scoreSeriesGameObject }.Select(s => s.GetComponent<TMPro.TextMeshProUGUI>().text));

        // Goaler's targetTag decides what counts: set to Player, with the cat retagged to match,
        // the same throw still ends the hole.
        Load("PlayingCourse1");
        Find<Goaler>().targetTag = "Player";
        Animal("Cat").gameObject.tag = "Player";
        ThrowIntoTheGoal();
        Assert.Equal(Vector3.Distance(CatStart, goal).ToString("F1"), Find<MetricsController>().distanceSeriesGameObject.GetComponent<TMPro.TextMeshProUGUI>().text);
    }

    [Fact]
    public void NextCourseLoadsTheFollowingCourseAfreshAndNothingAfterTheLast()
    {
        Load("PlayingCourse1");
        ThrowIntoTheGoal();
        Run("click NextCourse.Do", "1", "1");
        Assert.Equal("PlayingCourse2", Host.scene);
        var hud = Find<MetricsController>();
        // Course 2 starts afresh: hole 2, a goal of 5 and 5 shots left, distance 0, no score
        // board, and play is on.
        Assert.Equal(new[] { "2", "5", "5", "0" }, new[] { hud.holeNameTextComponent.text, hud.goalHitTextComponent.text, hud.leftHitTextComponent.text, hud.distanceTextComponent.text });
        Assert.False(hud.wholeScoreGameObject.activeSelf);
        Assert.True(Find<GameManager>().isPlay);

        // After the last course the click changes nothing: the scene stays and the same
        // MetricsController instance is found.
        Run("click NextCourse.Do", "1");
        Assert.Equal("PlayingCourse2", Host.scene);
        Assert.Same(hud, Find<MetricsController>());
    }

    [Fact]
    public void AnUntaggedObjectInTheGoalChangesNothing()
    {
        Load("PlayingCourse1");
        var dog = Animal("Dog");
        dog.gameObject.tag = "Untagged";
        // Dropped three units above the goal, the untagged dog falls below y = 1 within 60 frames
        // without ending play.
        dog.transform.position = Find<Goaler>().transform.position + new Vector3(0, 3, 0);
        Run("60");
        Assert.True(dog.transform.position.y < 1);
        Assert.True(Find<GameManager>().isPlay);
        Assert.False(Find<ClearCamera>().forwardCamera.gameObject.activeSelf);
        Assert.False(Find<MetricsController>().wholeScoreGameObject.activeSelf);
    }

    [Fact]
    public void UIManagerRelaysHideAndShowTheHudTheCurveAndTheClearCameras()
    {
        Load("PlayingCourse1");
        Run("1");
        var ui = UIManager.Instance;
        var shown = new[] { Find<MetricsController>().gameObject, Find<LineLenderers>().gameObject, Find<ClearCamera>().forwardCamera.gameObject, Find<ClearCamera>().backwardCamera.gameObject };
        ui.EnableTextures();
        Assert.All(shown, o => Assert.True(o.activeSelf));
        ui.DisableMetrics();
        ui.DisableLineRenderers();
        ui.DisableTextures();
        Assert.All(shown, o => Assert.False(o.activeSelf));
        ui.EnableMetrics();
        ui.EnableLineRenderers();
        ui.EnableTextures();
        Assert.All(shown, o => Assert.True(o.activeSelf));
    }

    [Fact]
    public void TheShowcaseStepsThroughAnimalsAnimationsAndShapekeysAndTurnsOnScroll()
    {
        Load("QuirkySeriesDemo");
        var animals = Find<QuirkySeriesDemo>().animals;
        // One NextAnimal click leaves only the second animal active. Two PrevAnimal clicks then
        // pass the first and wrap round to the third.
        Run("click QuirkySeriesDemo.NextAnimal");
        Assert.Equal(new[] { false, true, false }, animals.Select(a => a.activeSelf));
        Run("click QuirkySeriesDemo.PrevAnimal", "click QuirkySeriesDemo.PrevAnimal");
        Assert.Equal(new[] { false, false, true }, animals.Select(a => a.activeSelf));

        Run("click QuirkySeriesDemo.NextAnimation");
        Assert.Equal("Walk", animals[2].GetComponent<Animator>().stateName);
        Run("click QuirkySeriesDemo.NextShapekey");
        var shapes = animals[2].GetComponent<SkinnedMeshRenderer>();
        // NextShapekey sets the third animal's second blend shape to 100 and leaves the other two
        // at 0.
        Assert.Equal(new[] { 0f, 100f, 0f }, Enumerable.Range(0, 3).Select(shapes.GetBlendShapeWeight));

        Run("2 Scroll=3");
        // Two frames of Scroll=3 turn the RotateOnScroll object to a yaw of about 60 degrees.
        Assert.InRange(Find<RotateOnScroll>().transform.eulerAngles.y, 59.9f, 60.1f);
    }
}
