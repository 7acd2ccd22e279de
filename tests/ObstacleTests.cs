/*
 * Runs level obstacles frame by frame: treasure boxes and hearts, a trigger with bound traps,
 * cannons and their bullets, a swing and a falling object. The constructor puts a myHero object
 * with a collider in place for every test. Positions and scales are checked after exact frame
 * counts, so changing speeds, durations or the difficulty changes these expected values.
 */
using UnityEngine;
using Xunit;

public class ObstacleTests : GameTest
{
    public ObstacleTests()
    {
        new GameObject("myHero").AddComponent<Collider>();
    }

    [Fact]
    public void TreasureBoxOpensAndItsHeartAddsALifeSurelyInTheFirstBoxOfTheSavedLevel()
    {
        Application.LoadLevelAsync("level1_1");
        new GameObject("myHero").AddComponent<Collider>();
        BoxScript[] boxes = new BoxScript[2];
        for (int i = 0; i < 2; i++)
        {
            boxes[i] = Make<BoxScript>("box" + i);
            boxes[i].probability = 1000000;
            boxes[i].openBox = new GameObject("open");
            boxes[i].heart = new GameObject("heart");
            boxes[i].openBox.SetActive(false);
            boxes[i].heart.SetActive(false);
        }
        Frames(1);
        Touch("box0");
        Assert.True(boxes[0].openBox.activeSelf && boxes[0].heart.activeSelf);
        Frames(21);
        // 21 frames after the box opens, the heart is expected at a fixed point and hidden again.
        // By then one life has been added (20 becomes 21) and the Box flag has been saved.
        Assert.Equal(new Vector3(-1.3f, 0.9f, -0.12f), boxes[0].heart.transform.position);
        Assert.False(boxes[0].heart.activeSelf);
        Engine.ReloadPrefs();
        Assert.Equal(21, SettingManager.Instance.Lives);
        Assert.True(SettingManager.Instance.Box);

        // The second box in the same level opens without showing a heart.
        Touch("box1");
        Assert.True(boxes[1].openBox.activeSelf);
        Assert.False(boxes[1].heart.activeSelf);
    }

    [Fact]
    public void HeartPulsesThroughItsScalesRepeatingOrDestroyingItself()
    {
        HeartScript[] hearts = { Make<HeartScript>("auto"), Make<HeartScript>("once") };
        foreach (HeartScript heart in hearts)
        {
            heart.heart = heart.gameObject;
            heart.StayTime = 0.1f;
            // Each heart grows to scale 2 and shrinks back to 1, with step times of 0.2 and a stay
            // time of 0.1.
            heart.targetScales = new[] { new Vector3(2, 2, 1), new Vector3(1, 1, 1) };
            heart.Scaletime = new[] { 0.2f, 0.2f };
        }
        hearts[0].Auto = true;
        hearts[1].needDestroySelf = true;
        // The auto heart reaches scale 2 after three frames and 1 after two more. The once heart
        // survives that cycle and is destroyed one frame later, while the auto heart grows to 2
        // again.
        Frames(3);
        Assert.Equal(new Vector3(2, 2, 1), hearts[0].transform.localScale);
        Frames(2);
        Assert.Equal(new Vector3(1, 1, 1), hearts[0].transform.localScale);
        // Asserting on a Unity object uses its bool conversion, which is false once the object has
        // been destroyed.
        Assert.True(hearts[1]);
        Frames(1);
        Assert.False(hearts[1]);
        Frames(2);
        Assert.Equal(new Vector3(2, 2, 1), hearts[0].transform.localScale);
    }

    [Fact]
    public void TriggerStartsItsTrapsOnceAndTheyMoveTheirDistanceAtTheLevelsSpeed()
    {
        new GameObject("tangseng_status").AddComponent<TangSengStatusScript>().difficulty = 2;
        DirectionJiguanScript slide = Make<DirectionJiguanScript>("slide");
        slide.distance = 0.3f;
        slide.dir = DirectionJiguanScript.Direction.L2R;
        rotateJiguanScript wheel = Make<rotateJiguanScript>("wheel");
        wheel.targetRotate = 90;
        jiguanScript trigger = Make<jiguanScript>("trigger");
        trigger.bindingObjects = new[] { slide.gameObject, wheel.gameObject };
        trigger.offObject = new GameObject("off");
        trigger.offObject.SetActive(false);
        Frames(1);
        Touch("trigger");
        // Touching the trigger turns on its off object and destroys the trigger itself, so its
        // traps can be started only once.
        Assert.True(trigger.offObject.activeSelf && !trigger);
        Frames(1);
        // One frame moves the slide 0.06 of its 0.3 and turns the wheel 6 of its 90 degrees.
        // Twenty frames later both have stopped near their targets.
        Assert.Equal(new Vector3(0.06f, 0, 0), slide.transform.position);
        Assert.Equal(6f, wheel.transform.eulerAngles.z, 3);

        Frames(20);
        Assert.False(slide.started || wheel.started);
        Assert.InRange(slide.transform.position.x, 0.23f, 0.3f);
        Assert.InRange(wheel.transform.eulerAngles.z, 83.9f, 90.01f);
    }

    [Fact]
    public void CannonsFireBulletsThatFlyAtTheLevelsSpeedAndVanish()
    {
        new GameObject("tangseng_status").AddComponent<TangSengStatusScript>().difficulty = 2;
        CannonScript cannon = Make<CannonScript>("cannon");
        cannon.bullet = Prefab<bulletScript>("bullet").gameObject;
        cannon.isJiguan = true;
        (cannon.bulletSpeed, cannon.bulletDestroyTime, cannon.bulletPosition) = (1, 0.3f, new Vector3(1, 0, 0));
        Frames(1);
        cannon.started = true;
        Frames(1);
        bulletScript shot = Object.FindObjectOfType<bulletScript>();
        Assert.False(cannon.started);
        Frames(1);
        // At speed 1 and difficulty 2 the bullet moves 0.2 per frame from its offset of 1. With a
        // destroy time of 0.3 it survives three frames after firing and is gone after the fourth.
        Assert.Equal(new Vector3(1.2f, 0, 0), shot.transform.position);
        Frames(2);
        Assert.True(shot);
        Frames(1);
        Assert.False(shot);

        MovableCannonScript movable = Make<MovableCannonScript>("movable");
        movable.bullet = cannon.bullet;
        (movable.frequent, movable.bulletDir, movable.bulletSpeed) = (0.25f, CannonScript.Direction.Down2Up, 1);
        movable.transform.position = new Vector3(0, 5, 0);
        Object.Destroy(cannon.gameObject);
        Frames(3);
        shot = Object.FindObjectOfType<bulletScript>();
        // The movable cannon fires every 0.25. After three frames there is a bullet at the
        // cannon's own position, and it then climbs 0.2 in one frame.
        Assert.Equal(new Vector3(0, 5, 0), shot.transform.position);
        Frames(1);
        Assert.Equal(new Vector3(0, 5.2f, 0), shot.transform.position);
    }

    [Fact]
    public void SwingGoesToEachEndAndPausesThereWhileTheHeroDropsTheFallingOne()
    {
        zhanlanScript swing = Make<zhanlanScript>("swing");
        zhanlanScript halting = Make<zhanlanScript>("halting");
        (halting.dir, halting.NeedStop, halting.StopDuration) = (zhanlanScript.Direction.Left2Right, true, 0.2f);
        Frames(3);
        // The plain swing reaches 0.1 on y, turns back and reaches -0.1. The halting swing waits
        // at 0.1 on x for two frames before moving back.
        Assert.Equal(new Vector3(0, 0.1f, 0), swing.transform.position);
        Assert.Equal(new Vector3(0.1f, 0, 0), halting.transform.position);
        Frames(2);
        Assert.Equal(new Vector3(0, 0.02f, 0), swing.transform.position);
        Assert.Equal(new Vector3(0.1f, 0, 0), halting.transform.position);
        Frames(3);
        Assert.Equal(new Vector3(0, -0.1f, 0), swing.transform.position);
        Assert.Equal(new Vector3(-0.02f, 0, 0), halting.transform.position);

        zhupaAreaScript area = Make<zhupaAreaScript>("area");
        area.zhupa = Make<Rigidbody>("zhupa").gameObject;
        area.zhupa.rigidbody.useGravity = false;
        // An entry by the rock leaves gravity off. Only Touch releases the falling body and
        // deactivates the area.
        area.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("rock"));
        Assert.False(area.zhupa.rigidbody.useGravity);
        Touch("area");
        Assert.True(area.zhupa.rigidbody.useGravity);
        Assert.False(area.gameObject.activeSelf);
    }
}
