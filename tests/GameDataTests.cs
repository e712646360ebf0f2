/*
 * Checks the save data a fresh install starts with and how GameManager reads and writes it.
 * Launch.Fresh clears PlayerPrefs and StringMessage's cached instance, so the first GameManager
 * finds no save, takes the shipped defaults and writes them as JSON under the "load", "sys" and
 * "shop" keys. The later tests look up level configs, map challenge ids to chapter and grade, and
 * resume a saved game.
 */
using System.Reflection;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameDataTests
{
    [Fact]
    public void FreshInstallLoadsTheShippedDefaultsAndSavesChanges()
    {
        Launch.Fresh();
        GameManager game = Launch.GameManager();

        Assert.Equal(5, game.LOAD.InitHp);
        Assert.Equal(50, game.LOAD.InitReliveProbability);
        Assert.Equal(3, game.LOAD.ChallangeCount);
        Assert.Equal(1, game.LOAD.Page);
        Assert.Equal(AudioType.Nomal, game.LOAD.audio);
        Assert.Equal(7, game.LOAD.isSign.Length);
        Assert.Equal(12, game.SYSTEM.infoList.Count);
        Assert.All(game.SYSTEM.infoList, info => Assert.Equal(12, info.map.Count));
        Assert.Equal(18, game.SYSTEM.sixInfo.Count);
        Assert.Equal(new[] { 1 }, game.SYSTEM.sixInfo.FindAll(six => six.isLock).ConvertAll(six => six.ID));
        Assert.Equal(new[] { "Bolls_01", "Bolls_02" }, game.SHOP.goodList.ConvertAll(good => good.Name));
        Assert.True(game.SHOP.goodList[0].isLock && game.SHOP.goodList[0].isSelect);
        Assert.False(game.SHOP.goodList[1].isLock || game.SHOP.goodList[1].isSelect);
        Assert.Equal(new[] { 0, 1 }, game.SHOP.goodList.ConvertAll(good => good.textureID));

        // The defaults are already persisted on first start, and each key parses back with LitJson
        // into its own type.
        Assert.Equal(5, JsonMapper.ToObject<LoadInfo>(PlayerPrefs.GetString("load")).InitHp);
        Assert.Equal(18, JsonMapper.ToObject<SystemInfoMySelf>(PlayerPrefs.GetString("sys")).sixInfo.Count);
        Assert.Equal(2, JsonMapper.ToObject<GoodInfo>(PlayerPrefs.GetString("shop")).goodList.Count);

        game.LOAD.money = 300;
        game.SYSTEM.sixInfo[1].isLock = true;
        // SAVE_JSON writes the edited objects back, so StringMessage.readStrig returns the new
        // money and the new lock state.
        game.SAVE_JSON();

        Assert.Equal(300, ((LoadInfo)StringMessage.instance.readStrig(ClassType.loadInfo)).money);
        Assert.True(((SystemInfoMySelf)StringMessage.instance.readStrig(ClassType.useInfo)).sixInfo[1].isLock);
    }

    [Fact]
    public void EveryLevelOfEveryChapterHasABallAndABottle()
    {
        Launch.Fresh();
        GameManager game = Launch.GameManager();

        Player.Frame();

        // There are twelve chapters of twelve grades each. Every grade needs a Ball and a Bottle
        // with the asserted filter name, and chapter 13 must not exist.
        for (int map = 1; map <= 12; map++)
        {
            for (int grade = 1; grade <= 12; grade++)
            {
                Grade level = game.FindMapConfigById(map).FindGradeById(grade);
                Assert.Contains(level.ballList, ball => ball.type == BallType.Ball);
                Assert.Contains(level.ballList, ball => ball.type == BallType.Bottle && ball.filter.name == "wujian_new_shuitong");
            }
        }
        Assert.Null(game.FindMapConfigById(13));
    }

    /// <summary>
    /// Both rows sit in chapter 3. The odd id opens its first pair at grade 1 and the even id its
    /// second at grade 7, consistent with map = (id + 1) / 2.
    /// </summary>
    [Theory]
    [InlineData(5, 3, 1)]
    [InlineData(6, 3, 7)]
    public void ALevelPairStartsItsChapterAtGradeOneOrSeven(int id, int map, int grade)
    {
        Launch.Fresh();
        GameManager game = Launch.GameManager();

        game.ChallangeMode_SIX(id);

        Assert.Equal(map, game.Map);
        Assert.Equal(grade, game.grade);
    }

    [Fact]
    public void AGameSavedAtGradeSevenResumesInTheSecondPairOfItsChapter()
    {
        Launch.Fresh();
        // These prefs describe a saved run in chapter 2 at grade 7 with 3 hp. FastStartGame is
        // expected to select challenge id 4, the second pair of chapter 2, and keep the grade and
        // the hp.
        PlayerPrefs.SetInt("GuideOne", 1);
        PlayerPrefs.SetInt("isNeedRemanberLevel", 1);
        PlayerPrefs.SetInt("Map", 2);
        PlayerPrefs.SetInt("Grade", 7);
        PlayerPrefs.SetInt("SaveHP", 3);
        ChallangeModeCon levels = new GameObject("SixBtnPanel").AddComponent<ChallangeModeCon>();
        UIManager ui = new GameObject("Canvas").AddComponent<UIManager>();
        // levelProcessImage is private, so it is filled through reflection before GameManager is
        // added.
        typeof(UIManager).GetField("levelProcessImage", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui, new GameObject("LevelSlider").AddComponent<Image>());
        GameManager game = Launch.GameManager();

        game.FastStartGame();

        Assert.Equal(4, levels.SixId);
        Assert.Equal(7, game.grade);
        Assert.Equal(3, game.hp_count);
    }
}
