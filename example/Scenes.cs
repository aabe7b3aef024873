// The scenes as the Unity scenes would hold them (objects, components, Inspector values), built in
// code since the scenes are not here. Art is a blank placeholder: clips without sound, meshes
// without vertices.
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Host.AddScene("MainMenu", MainMenu);
        Host.AddScene("PlayingCourse1", () => Course(1, 1, 4, new Vector3(0, 1, 39)));
        Host.AddScene("PlayingCourse2", () => Course(2, 2, 5, new Vector3(-20, 1, 30)));
        Host.AddScene("QuirkySeriesDemo", Showcase);
    }

    static void MainMenu()
    {
        var layoutBlack = Make("LayoutBlack", Vector3.zero, null, false);
        layoutBlack.AddComponent<Image>().color = new Color(0, 0, 0, 0);
        Make("MainMenu", Vector3.zero).AddComponent<MainMenu>().layoutBlack = layoutBlack;
    }

    static void Course(int course, int holeNo, int goalHit, Vector3 goalAt)
    {
        var ground = Make("Ground", new Vector3(0, -0.5f, 0));
        ground.tag = "Ground";
        ground.AddComponent<BoxCollider>().size = new Vector3(400, 1, 400);

        var goal = Make("Goal", goalAt);
        var goaler = goal.AddComponent<Goaler>();
        goaler.targetTag = "Animal";
        var hole = goal.AddComponent<BoxCollider>();
        hole.isTrigger = true;
        hole.size = new Vector3(6, 2, 6);
        // The cup catches the animal, so its rest there is no landing on the "Ground".
        Make("Cup", new Vector3(0, -0.9f, 0), goal).AddComponent<BoxCollider>().size = new Vector3(6, 0.2f, 6);

        var gameManager = Make("GameManager", Vector3.zero).AddComponent<GameManager>();
        gameManager.course = course;
        gameManager.holeNo = holeNo;
        gameManager.goalHit = goalHit;
        gameManager.goaler = goaler;

        var player = Make("Player", new Vector3(0, 1, 0));
        player.tag = "Player";
        Make("Main Camera", new Vector3(0, 0.6f, 0), player).AddComponent<Camera>();
        Make("AimLine", Vector3.zero, player, false).AddComponent<LineRenderer>();
        var model = Make("Model", Vector3.zero, player);
        model.AddComponent<Animator>().AddEvent("shoot", "Shoot");
        model.AddComponent<Attacker>();
        var walkSound = Make("WalkSound", Vector3.zero, player);
        walkSound.AddComponent<AudioSource>().clip = new AudioClip("walk");
        var icon = Make("Icon", new Vector3(0, 20, 0), player);
        var targetCamera = Make("TargetCamera", new Vector3(0, 3, -6), player, false).AddComponent<Camera>();
        var giveText = Text("GiveText", player, "E");
        giveText.gameObject.SetActive(false);
        player.AddComponent<CharacterController>();
        player.AddComponent<Rigidbody>();
        var shotSound = player.AddComponent<AudioSource>();
        shotSound.clip = new AudioClip("shot");
        var script = player.AddComponent<Player>();
        script.shotEffectSound = shotSound;
        script.icon = icon.transform;
        script.targetCamera = targetCamera;
        script.giveText = giveText.transform;
        script.walkSound = walkSound;
        script.a = new Vector3(0, 0.5f, 1);

        Animal("Cat", new Vector3(0, 0.5f, 8));
        Animal("Dog", new Vector3(5, 0.5f, 8));

        var traking = Make("Traking", Vector3.zero);
        traking.AddComponent<Traking>();
        Make("Trail", Vector3.zero, traking).AddComponent<TrailRenderer>();

        var hud = Make("HUD", Vector3.zero);
        var metrics = hud.AddComponent<MetricsController>();
        metrics.holeNameTextComponent = Text("HoleName", hud);
        metrics.goalHitTextComponent = Text("GoalHit", hud);
        metrics.leftHitTextComponent = Text("LeftHit", hud);
        metrics.distanceTextComponent = Text("Distance", hud);
        metrics.youSuckPanelGameObject = Panel("YouSuck", hud);
        Text("YouSuckText", metrics.youSuckPanelGameObject, "You suck");
        metrics.wholeScoreGameObject = Panel("WholeScore", hud);
        metrics.strokeSeriesGameObject = Text("StrokeSeries", metrics.wholeScoreGameObject).gameObject;
        metrics.distanceSeriesGameObject = Text("DistanceSeries", metrics.wholeScoreGameObject).gameObject;
        metrics.scoreSeriesGameObject = Text("ScoreSeries", metrics.wholeScoreGameObject).gameObject;

        var lines = Make("LineLenderers", Vector3.zero).AddComponent<LineLenderers>();
        lines.curveLineRenderer = Make("Curve", Vector3.zero, lines.gameObject).AddComponent<LineRenderer>();
        lines.pivotGameObject = Make("Pivot", Vector3.zero, lines.gameObject, false);

        Make("UIManager", Vector3.zero).AddComponent<UIManager>();
        var clearCamera = Make("ClearCamera", goalAt + new Vector3(0, 30, 0)).AddComponent<ClearCamera>();
        clearCamera.cameraSize = 20;
        clearCamera.forwardCamera = Make("ForwardCamera", Vector3.zero, clearCamera.gameObject, false).AddComponent<Camera>();
        clearCamera.backwardCamera = Make("BackwardCamera", Vector3.zero, clearCamera.gameObject, false).AddComponent<Camera>();
        Make("NextCourse", Vector3.zero).AddComponent<NextCourse>();
    }

    static void Animal(string name, Vector3 at)
    {
        var animal = Make(name, at);
        animal.tag = "Animal";
        animal.layer = LayerMask.NameToLayer("TransparentFX");
        animal.AddComponent<Animator>();
        animal.AddComponent<BallAnimal>()
            .Set("_audioHit", new[] { new AudioClip("hit") })
            .Set("_effectHit", Make("HitEffect", Vector3.zero, animal).AddComponent<ParticleSystem>())
            .Set("_audioHurt", new[] { new AudioClip("hurt") })
            .Set("_effectHurt", Make("HurtEffect", Vector3.zero, animal).AddComponent<ParticleSystem>());
        animal.AddComponent<BoxCollider>();
    }

    static void Showcase()
    {
        var stand = Make("Stand", Vector3.zero);
        stand.AddComponent<RotateOnScroll>().rotationSpeed = 10;
        var demo = Make("QuirkySeriesDemo", Vector3.zero).AddComponent<QuirkySeriesDemo>();
        demo.animals = new[] { "Cat", "Dog", "Bird" }.Select((name, i) =>
        {
            var animal = Make(name, Vector3.zero, stand, i == 0);
            animal.AddComponent<Animator>().Play("Idle");
            animal.AddComponent<SkinnedMeshRenderer>().sharedMesh = new Mesh(3);
            return animal;
        }).ToArray();
        demo.animations = new[] { "Idle", "Walk", "Jump" };
    }

    static GameObject Make(string name, Vector3 localPosition, GameObject parent = null, bool active = true)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.parent = parent?.transform;
        gameObject.transform.localPosition = localPosition;
        gameObject.SetActive(active);
        return gameObject;
    }

    static GameObject Panel(string name, GameObject parent)
    {
        var panel = Make(name, Vector3.zero, parent);
        panel.AddComponent<Image>();
        return panel;
    }

    static TextMeshProUGUI Text(string name, GameObject parent, string text = "")
    {
        var component = Make(name, Vector3.zero, parent).AddComponent<TextMeshProUGUI>();
        component.text = text;
        return component;
    }
}
