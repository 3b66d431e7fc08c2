/*
 * Checks ObjectID's mass rule on a fresh Engine: a cart breaks with mass 5, and with a third of
 * that once GameplayManager is in car mode.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ObjectIDTests
{
	[Fact]
	public void MassOfABrokenPropIsAThirdInCarMode()
	{
		Engine.Reset();
		GameplayManager manager = new GameObject("GameplayManager").AddComponent<GameplayManager>();
		manager.enabled = false;
		ObjectID cart = new GameObject("Cart").AddComponent<ObjectID>();
		cart.mObjectType = eOBJECT_TYPE.CART;

		Assert.Equal(5f, cart.getMassBasedOnObjectType());
		manager.mGameContoller = eGAME_CONTROLLER.Car;
		Assert.Equal(5f / 3f, cart.getMassBasedOnObjectType(), 4);
	}
}
