using UnityEngine;
using Xunit;

public class DeliveryTests : Game
{
    [Fact]
    public void SavedXpOf750GivesLevel3()
    {
        PlayerPrefs.SetInt("xpPoints", 750);
        Do("call PlayManager.SceneTwo", "wait 0.1");
        Object.FindObjectOfType<NewGameManager>()._dropPoint.GetComponent<NewDropPoint>().XpPointsAndLevelUp();
        Assert.Equal(3, PlayerPrefs.GetInt("curLvl"));
    }
}
