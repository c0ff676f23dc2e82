// the start: does unity's part and plays a frame per line of input
using System.Linq;
using UnityEngine;

public class Table
{
    /// <summary>
    /// Except ball, each of these is placed in the scene below; ball is the template given to the
    /// shooter and the spawner.
    /// </summary>
    public GameObject ball, shooter, spawner, camera, flipper, bumper, wall;

    public Table()
    {
        // The scene is one static list, so clearing it keeps an earlier Table's objects out of
        // this one's frames.
        GameObject.scene.Clear();

        // the ball prefab stays out of the scene
        ball = new GameObject { tag = "Player", layer = 9 };
        ball.AddComponent<Rigidbody>();

        shooter = Place(2f, 1f, 0f);
        shooter.AddComponent<BallShooter>().bullet = ball;
        spawner = Place(4f, 2f, 0f);
        spawner.AddComponent<BallSpawner>().ball = ball;
        camera = Place(0f, 5f, -10f);
        camera.AddComponent<CameraFollow>();
        flipper = Place(-1f, 0f, 0f);
        flipper.AddComponent<HingeJoint>();
        flipper.AddComponent<Animator>();
        flipper.AddComponent<FlipperMovement>().inputName = "flip";
        flipper.AddComponent<FlipperController>().inputName = "flip";
        bumper = Place(1f, 5f, 0f);
        bumper.AddComponent<Animator>();
        bumper.AddComponent<RepelRadial>();
        wall = Place(-3f, 2f, 0f);
        wall.transform.forward = new Vector3(1f, 0f, 0f);
        wall.AddComponent<RepelNormal>();

        // Start goes out only once every part is placed, so each Start can reach the others.
        GameObject.scene.ForEach(obj => obj.SendMessage("Start"));
    }

    GameObject Place(float x, float y, float z)
    {
        GameObject obj = new GameObject();
        obj.transform.position = new Vector3(x, y, z);
        GameObject.scene.Add(obj);
        return obj;
    }

    // the words are the keys held, and what the newest ball touches
    public string Frame(string line)
    {
        // Each word counts as held for this frame only; an empty line holds just the empty word.
        Input.pressed = line.Split(' ').ToHashSet();
        // The copy is taken before any message, so a ball made during FixedUpdate is reported this
        // frame but gets Update only from the next frame on.
        GameObject[] objects = GameObject.scene.ToArray();
        System.Array.ForEach(objects, obj => obj.SendMessage("FixedUpdate"));
        GameObject newest = GameObject.FindGameObjectsWithTag("Player").LastOrDefault();
        foreach (GameObject touched in new[] { bumper, wall })
        {
            // The words bumper and wall each send that part a collision with the newest ball, if
            // one exists.
            if (newest != null && Input.pressed.Contains(touched == bumper ? "bumper" : "wall"))
            {
                touched.SendMessage("OnCollisionEnter", new Collision { gameObject = newest });
            }
        }
        System.Array.ForEach(objects, obj => obj.SendMessage("Update"));

        Animator light = bumper.GetComponent<Animator>();
        // One " | ball position force" segment follows for each Player object, in scene order.
        string said = $"camera {camera.transform.position.y:F2} | flipper {flipper.GetComponent<HingeJoint>().spring.targetPosition} FlipActive {flipper.GetComponent<Animator>().GetBool("FlipActive")} | LightUp {light.GetBool("LightUp")}"
            + string.Concat(GameObject.FindGameObjectsWithTag("Player").Select(obj => $" | ball {obj.transform.position} {obj.GetComponent<Rigidbody>().force}"));

        // the lit state ends with the frame
        if (light.GetBool("LightUp"))
        {
            new LightOff().OnStateExit(light, new AnimatorStateInfo(), 0);
        }
        return said;
    }

    public static void Main()
    {
        Table table = new Table();
        string line;
        // ReadLine gives null at the end of input, which ends the loop after one report per line.
        while ((line = System.Console.ReadLine()) != null)
        {
            System.Console.WriteLine(table.Frame(line));
        }
    }
}
