/*
 * Steps one hero through joystick and tilt movement, pause, dizziness and the revival period.
 * After each batch of 0.1-second frames it checks the hero's position, facing, effect objects and
 * flags.
 */
using UnityEngine;
using Xunit;

public class HeroTests : GameTest
{
    [Fact]
    public void HeroMovesByJoystickOrTiltGetsDizzyAndRevives()
    {
        Program.AddPrefabs();
        HeroScript hero = Make<HeroScript>("myHero");
        hero.joystick = Prefab<Joystick>("joystick").gameObject;
        hero.gameObject.AddComponent<Rigidbody>();
        hero.gameObject.AddComponent<Renderer>();
        Frames(1);
        Joystick stick = Object.FindObjectOfType<Joystick>();
        // Pushing the stick left and up for two frames must move the hero to (-0.1, 0.05) and turn
        // it to face y = 180.
        stick.position = new Vector2(-1, 0.5f);
        Frames(2);
        Assert.Equal(new Vector3(-0.1f, 0.05f, 0), hero.transform.position);
        Assert.Equal(180f, hero.transform.eulerAngles.y);

        // With the rocker off, a tilt of x = 1 moves the hero instead: one frame brings x to 0.02,
        // the facing flips to 0 and the joystick is hidden.
        SettingManager.Instance.Rocker = false;
        Engine.acceleration = new Vector3(1, 0, 0);
        Frames(1);
        Assert.Equal(new Vector3(0.02f, 0.05f, 0), hero.transform.position);
        Assert.Equal(0f, hero.transform.eulerAngles.y);
        Assert.False(stick.gameObject.activeSelf);

        // While paused the hero must not move, and the stick's x reads 0.
        GameStatusController.Instance.Pause = true;
        Frames(1);
        Assert.Equal(new Vector3(0.02f, 0.05f, 0), hero.transform.position);
        Assert.Equal(0f, stick.position.x);
        GameStatusController.Instance.Pause = false;

        // A nonzero velocity shows the dizzy effect and sets the yun clip; zero velocity removes
        // the effect.
        hero.rigidbody.velocity = new Vector3(1, 0, 0);
        Frames(1);
        Assert.True(GameObject.Find("xuanyun(Clone)"));
        Assert.Equal("yun", hero.GetComponent<AudioSource>().clip.name);
        hero.rigidbody.velocity = Vector3.zero;
        Frames(1);
        Assert.False(GameObject.Find("xuanyun(Clone)"));

        // Revival pauses the game, makes the hero invulnerable and hidden and shows fuhuo; after
        // nine frames, 0.9 seconds, all of that is undone.
        hero.StartWudi();
        Assert.True(GameStatusController.Instance.Pause && GameStatusController.Instance.WuDi && !hero.renderer.enabled && GameObject.Find("fuhuo(Clone)"));
        Frames(9);
        Assert.True(hero.renderer.enabled);
        Assert.False(GameStatusController.Instance.Pause || GameStatusController.Instance.WuDi || GameObject.Find("fuhuo(Clone)"));
    }
}
