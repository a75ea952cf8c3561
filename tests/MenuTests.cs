/*
 * Tests the main menu scripts. Each one is driven by held inputs ("Menu" and "MenuLR" to step,
 * "Rel" to press) and checked through what it changes: shown objects, the loaded level,
 * PlayerPrefs settings, AudioListener.volume, the quality level and Application.isPlaying.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The main menu and its settings.
/// </summary>
public class MenuTests : SceneTest
{
    /// <summary>
    /// With delay 2 a step comes every 3 frames. Frame 3 moves the selection to button 1, frames 6
    /// and 9 move it to 2 and then wraps it to 0, and holding +1 for three frames steps back from 0
    /// and wraps to button 2.
    /// </summary>
    [Fact]
    public void MenuManagerStepsEveryDelayPlusOneFramesAndWraps()
    {
        var menu = Add<MenuManager>();
        menu.Buttons = new[] { Obj(), Obj(), Obj() };
        menu.delay = 2;
        Input.Set("Menu", -1);
        Run(2);
        Assert.Equal(new[] { true, false, false }, menu.Buttons.Select(b => b.activeSelf));
        Run(1);
        Assert.Equal(new[] { false, true, false }, menu.Buttons.Select(b => b.activeSelf));
        Run(6);
        Assert.Equal(0, menu.Moment);
        Input.Set("Menu", 1);
        Run(3);
        Assert.Equal(new[] { false, false, true }, menu.Buttons.Select(b => b.activeSelf));
    }

    /// <summary>
    /// The object at the origin has turned to 8 degrees of yaw after 50 frames; the one at x = 1
    /// has not turned.
    /// </summary>
    [Fact]
    public void CamPosMenTurnsOnlyAtTheCentre()
    {
        var centre = Add<CamPosMen>();
        var aside = Add<CamPosMen>();
        aside.transform.position = new Vector3(1, 0, 0);
        Run(50);
        AssertNear(new Vector3(0, 8, 0), centre.transform.rotation.eulerAngles);
        AssertNear(new Vector3(0, 0, 0), aside.transform.rotation.eulerAngles);
    }

    [Fact]
    public void ButtonSceneLoadsItsLevelOnRel()
    {
        Add<Button_Scene>().SceneName = "Game";
        Run(1);
        Assert.Equal("Test", Application.loadedLevelName);
        Input.Set("Rel", 1);
        Run(1);
        Assert.Equal("Game", Application.loadedLevelName);
    }

    [Fact]
    public void DiffButtonSavesTheDifficulty()
    {
        var button = Add<Diff_Button>();
        button.Name = "Dif";
        button.Difficulty = 3;
        button.Obj = new[] { Obj(), Obj() };
        button.Obj[0].SetActive(false);
        Input.Set("Rel", 1);
        Run(1);
        Assert.Equal(3, PlayerPrefs.GetFloat("Dif"));
        Assert.True(button.Obj[0].activeSelf);
        Assert.False(button.Obj[1].activeSelf);
    }

    /// <summary>
    /// A stored 30, outside 0 to 25, shows as "12" after 40 frames of holding right. The 41st frame
    /// steps it to 13, giving a volume of 13/25. Held right at 25 the volume stays 1 (25/25), and
    /// held left at 0 both the text and the stored value stay 0.
    /// </summary>
    [Fact]
    public void VolumeButtonStepsWithinZeroToTwentyFive()
    {
        PlayerPrefs.SetFloat("Volume", 30);
        var button = Add<Volume_Button>();
        button.txt = Add<Text>();
        Input.Set("MenuLR", 1);
        Run(40);
        Assert.Equal("12", button.txt.text);
        Run(1);
        Assert.Equal(13 / 25f, AudioListener.volume);
        PlayerPrefs.SetFloat("Volume", 25);
        Run(41);
        Assert.Equal(1, AudioListener.volume);
        PlayerPrefs.SetFloat("Volume", 0);
        Input.Set("MenuLR", -1);
        Run(41);
        Assert.Equal("0", button.txt.text);
        Assert.Equal(0, PlayerPrefs.GetFloat("Volume"));
    }

    /// <summary>
    /// Holding right from a stored 5 leaves the quality at 5. Holding left then gives quality 4,
    /// while the text reads "5".
    /// </summary>
    [Fact]
    public void GraphixButtonSetsTheQualityLevel()
    {
        PlayerPrefs.SetFloat("Graphix", 5);
        var button = Add<Graphix_Button>();
        button.txt = Add<Text>();
        Input.Set("MenuLR", 1);
        Run(41);
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        Input.Set("MenuLR", -1);
        Run(41);
        Assert.Equal("5", button.txt.text);
        Assert.Equal(4, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void QuitButtonQuitsOnRel()
    {
        Add<Quit_Button>();
        Input.Set("Rel", 1);
        Run(1);
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void ButtonActivateMovesTheCamera()
    {
        var button = Add<Button_Activate>();
        button.CamPlace = Obj().transform;
        button.CamPlacePos = Obj("Untagged", 1, 2, 3).transform;
        button.CamPlacePos.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
        button.obj = Obj();
        button.obj.SetActive(false);
        button.obj1 = Obj();
        Input.Set("Rel", 1);
        Run(1);
        AssertNear(new Vector3(1, 2, 3), button.CamPlace.position);
        AssertNear(new Vector3(0, 90, 0), button.CamPlace.rotation.eulerAngles);
        Assert.True(button.obj.activeSelf);
        Assert.False(button.obj1.activeSelf);
    }

    /// <summary>
    /// A stored 7 reads as "No" on red. With Rel held over two frames the option flips once, to
    /// "Yes" on green, and stores 1.
    /// </summary>
    [Fact]
    public void ActivateOptionButtonFlipsYesAndNo()
    {
        PlayerPrefs.SetFloat("Reset", 7);
        var option = Add<ActivateOption_Button>();
        option.Name = "Reset";
        option.txt = Add<Text>();
        option.img = Add<Image>();
        Run(1);
        Assert.Equal("No", option.txt.text);
        Assert.Equal(Color.red, option.img.color);
        Input.Set("Rel", 1);
        Run(2);
        Assert.Equal("Yes", option.txt.text);
        Assert.Equal(Color.green, option.img.color);
        Assert.Equal(1, PlayerPrefs.GetFloat("Reset"));
    }
}
