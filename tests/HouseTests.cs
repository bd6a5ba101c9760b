using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in keeps one loaded scene, so the tests play one at a time, each from the menu.
public class HouseTests
{
    public HouseTests()
    {
        Console.SetError(TextWriter.Null);
        House.Open();
    }

    static void Play(params string[] commands)
    {
        foreach (var command in commands)
        {
            House.Play(command);
        }
    }

    static T Member<T>(string name) => GameObject.Find(name).GetComponent<T>();

    static string Scene => SceneManager.GetActiveScene().name;

    static GUIComponent Prompts => GameObject.Find("GUI").GetComponent<GUIComponent>();

    [Fact]
    public void ArrowsWalkThePlayerAndTurnItsSprite()
    {
        Play("PlayGame", "right 10", "wait 1");
        Assert.Equal(-5f, House.player.transform.position.x, 3);
        Assert.True(House.player.spriteRenderer.flipX);
        Assert.Equal(0, House.player.animator.GetFloat("Speed"));
        Play("left 3");
        Assert.False(House.player.spriteRenderer.flipX);
        Assert.Equal(1, House.player.animator.GetFloat("Speed"));
    }

    [Fact]
    public void EHidesThePlayerAtAHidingSpotAndBringsItBack()
    {
        Play("PlayGame", "right 20", "E");
        Assert.True(House.player.isHidden);
        Assert.False(House.player.gameObject.activeSelf);
        Play("E");
        Assert.False(House.player.isHidden);
        Assert.True(House.player.gameObject.activeSelf);
    }

    [Fact]
    public void QPicksUpTheDollAndDropsItsPrefab()
    {
        Play("PlayGame", "up 20", "Q");
        Assert.Equal("Muneca", ItemFollowing.instance.item.name);
        Assert.Null(GameObject.Find("Muneca"));
        Play("right 10", "Q");
        Assert.Null(ItemFollowing.instance.item);
        Assert.Equal(-5f, GameObject.Find("Muneca(Clone)").transform.position.x, 3);
    }

    [Fact]
    public void KeysOutOfReachDoNothing()
    {
        Play("PlayGame", "E", "Q");
        Assert.False(House.player.isHidden);
        Assert.Null(ItemFollowing.instance.item);
        Assert.NotNull(GameObject.Find("Muneca"));
        Play("up 20", "Q");
        UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Muneca", typeof(GameObject)), House.player.transform.position, Quaternion.identity);
        Play("Q");
        Assert.Null(ItemFollowing.instance.item);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Collectable").Length);
    }

    [Fact]
    public void PromptsShowNearWhatTheyActOnAndFollowThePlayer()
    {
        Play("PlayGame", "wait 1");
        Assert.True(Prompts.letrae.isHidden && Prompts.letraq.isHidden);
        Play("right 20", "wait 1");
        Assert.False(Prompts.letrae.isHidden);
        Assert.True(Prompts.letraq.isHidden);
        Assert.Equal(-4.15f, Prompts.letrae.transform.position.x, 3);
        Play("left 20", "up 20", "wait 1");
        Assert.True(Prompts.letrae.isHidden);
        Assert.False(Prompts.letraq.isHidden);
        Assert.Equal(-5.85f, Prompts.letraq.transform.position.x, 3);
        Play("Q", "wait 1");
        Assert.True(Prompts.letraq.isHidden);
    }

    [Fact]
    public void MenuSwapsThePictureStartsTheGameAndQuits()
    {
        var quit = false;
        Application.quitting += () => quit = true;
        Play("cambiarFoto");
        Assert.Null(GameObject.Find("Intro"));
        Assert.NotNull(GameObject.Find("Intro2"));
        Play("CreditsGame");
        Assert.True(quit);
        Play("PlayGame");
        Assert.Equal("Game", Scene);
    }

    [Fact]
    public void TheGirlSeesThePlayerAndChasesToActionMusic()
    {
        Play("PlayGame", "up 60");
        var girl = Member<GirlBehavior>("Nina");
        Assert.True(girl.playerSighted);
        Assert.True(girl.transform.position.x > -9);
        Assert.Equal("action", MusicManager.instance.source.clip.name);
    }

    [Fact]
    public void CaughtByTheFamilyStopsItAndLoadsGameOver()
    {
        Play("PlayGame");
        var family = GameObject.FindGameObjectsWithTag("Enemy");
        Play("up 60", "wait 60");
        Assert.Equal("GameOver", Scene);
        Assert.All(family, member => Assert.True(member.GetComponent<EnemyMovement>().isStopped));
    }

    [Fact]
    public void AHiddenPlayerIsCaughtOnlyOnComingOut()
    {
        Play("PlayGame", "up 60", "down 60", "right 20", "E", "wait 250");
        Assert.Equal(House.player.transform.position, Member<GirlBehavior>("Nina").transform.position);
        Assert.Equal("Game", Scene);
        Play("E", "wait 1");
        Assert.Equal("GameOver", Scene);
    }

    [Fact]
    public void AFamilyMemberOnItsEventStartsNoChase()
    {
        Play("PlayGame");
        var padre = Member<DadBehavior>("Padre");
        padre.isDoingEvent = true;
        Play("right 80", "wait 20");
        Assert.False(padre.playerSighted);
    }

    [Fact]
    public void PadreWalksHisLoopThenStaysAtThePhone()
    {
        Play("PlayGame");
        var padre = Member<DadBehavior>("Padre");
        padre.isPatrolling = true;
        Play("wait 450");
        Assert.True(Vector2.Distance(padre.cellphoneTransform.position, padre.transform.position) <= .01f);
        Assert.Equal(0, padre.movementSpeed);
    }

    [Fact]
    public void TheGirlTakesTheDroppedDollThenHandsOverToPadre()
    {
        Play("PlayGame", "up 20", "Q", "right 40", "wait 80", "up 40", "Q", "down 30", "wait 640");
        Assert.Null(GameObject.Find("Muneca(Clone)"));
        Assert.NotNull(GameObject.Find("Nina"));
        Play("wait 100");
        Assert.Null(GameObject.Find("Nina"));
        Assert.True(Member<DadBehavior>("Padre").isPatrolling);
    }

    [Fact]
    public void ChonkyPatrolsAroundThenTradesTheYarnAndGoesBetweenHisLastTwoPoints()
    {
        Play("PlayGame");
        var chonky = Member<ChonkyBehavior>("Chonky");
        Play("wait 400");
        Assert.Null(GameObject.Find("OvilloLana"));
        Assert.Equal(new Vector3(8, -4, 0), GameObject.Find("OvilloLana(Clone)").transform.position);
        Assert.Equal(new[] { "Cojin", "Ventana" }, chonky.foundPoints.ConvertAll(point => point.name));
    }
}
