/*
 * Each of the ActionButton's ButtonHandler states, down, up and the positive, negative and neutral
 * axis, is checked as it reaches CrossPlatformInputManager's "Action" button or axis.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class InputTests : Game
{
    [Fact]
    public void VirtualButtonsAndAxesReachTheCrossPlatformInput()
    {
        NewGame();
        ButtonHandler action = GameObject.Find("ActionButton").GetComponent<ButtonHandler>();
        action.SetDownState();
        Assert.True(CrossPlatformInputManager.GetButton("Action"));
        action.SetUpState();
        Assert.False(CrossPlatformInputManager.GetButton("Action"));
        action.SetAxisPositiveState();
        Assert.Equal(1f, CrossPlatformInputManager.GetAxis("Action"));
        action.SetAxisNegativeState();
        Assert.Equal(-1f, CrossPlatformInputManager.GetAxis("Action"));
        action.SetAxisNeutralState();
        Assert.Equal(0f, CrossPlatformInputManager.GetAxis("Action"));
        // A press sent through Do must not leave the "Inventory" virtual button reading as held
        // once Do returns.
        Do("press InventoryButton");
        Assert.False(CrossPlatformInputManager.GetButton("Inventory"));
    }
}
