/*
 * Holds the setup values for one game object as plain get/set properties with no checks. These are
 * prefab name, category, texture, damage, health, shots, points, speeds, direction, firing rate,
 * time and a type code. One constructor starts from zeros and empty strings, and the other copies
 * every field of an existing instance.
 */
using UnityEngine;

public class GameObjectData {

	/// <summary>
	/// GameObject prefab name According the sources/Resources
	/// </summary>
	string		mGOPrefabName;
	string		mGOCategory;
	Texture2D	mGOTexture;

	/// <summary>
	/// GameObject damage dealed by this object
	/// </summary>
	int 		mGODamage;
	/// Initil health of GameObject
	int 		mGOHealth;
	int 		mGOHealthPlus;
	/// <summary>
	/// GameObject maximum shots
	/// </summary>
	int 		mGOMaxShots;
	int			mGOAddPoints;
	int			mGORotationSpeed;
	/// <summary>
	/// Speed and direction are separate vectors; nothing here normalizes the direction.
	/// </summary>
	Vector2		mGOSpeed;
	Vector2		mGODirection;
	float		mGOShotingRate;
	int			mGOTime;

	// Type  for individual behaviger
	int			mGOType;

	/// <summary>
	/// Reads each value through the source's properties. Vector2 is a struct, so speed and
	/// direction become independent copies, but the Texture2D reference is shared by both
	/// instances. A null previousData throws a NullReferenceException at the first read.
	/// </summary>
	public GameObjectData(GameObjectData previousData){
		mGOPrefabName 		= previousData.GOPrefabName;
		mGOCategory 		= previousData.GOCategory;
		mGOTexture	 		= previousData.GOTexture;
		mGODamage	 		= previousData.GODamage;
		mGOHealth	 		= previousData.GOHealth;
		mGOHealthPlus	 	= previousData.GOHealthPlus;
		mGOMaxShots	 		= previousData.GOMaxShots;
		mGOAddPoints	 	= previousData.GOAddPoints;
		mGORotationSpeed 	= previousData.GORotationSpeed;
		mGOSpeed	 		= previousData.GOSpeed;
		mGODirection 		= previousData.GODirection;
		mGOShotingRate 		= previousData.GOShotingRate;
		mGOTime 			= previousData.GOTime;
		mGOType 			= previousData.GOType;

	}

	/// <summary>
	/// Strings start as string.Empty rather than null, while GOTexture stays null until a caller
	/// sets it.
	/// </summary>
	public GameObjectData(){
		mGOPrefabName 		= string.Empty;
		mGOCategory 		= string.Empty;
		mGOTexture	 		= null;
		mGODamage	 		= 0;
		mGOHealth	 		= 0;
		mGOHealthPlus 		= 0;
		mGOMaxShots	 		= 0;
		mGOAddPoints	 	= 0;
		mGORotationSpeed 	= 0;
		mGOSpeed	 		= new Vector2(0f, 0f);
		mGODirection 		= new Vector2(0f, 0f);
		mGOShotingRate 		= 0f;
		mGOTime 			= 0;
		mGOType 			= 0;
	}

	public Vector2 GODirection { 
		get {
			return mGODirection;
		}
		set {
			mGODirection = value;
		}
	}
	
	public string GOCategory { 
		get {
			return mGOCategory;
		}
		set {
			mGOCategory = value;
		}
	}

	public string GOPrefabName { 
		get {
			return mGOPrefabName;
		}
		set {
			mGOPrefabName = value;
		}
	}

	public Vector2 GOSpeed{ 
		get {
			return mGOSpeed;
		}
		set {
			mGOSpeed = value;
		}
	}

	public int GORotationSpeed { 
		get {
			return mGORotationSpeed;
		}
		set {
			mGORotationSpeed = value;
		}
	}

	public int GODamage { 
		get {
			return mGODamage;
		}
		set {
			mGODamage = value;
		}
	}

	public float GOShotingRate { 
		get {
			return mGOShotingRate;
		}
		set {
			mGOShotingRate = value;
		}
	}

	public int GOAddPoints { 
		get {
			return mGOAddPoints;
		}
		set {
			mGOAddPoints = value;
		}
	}

	public int GOType { 
		get {
			return mGOType;
		}
		set {
			mGOType = value;
		}
	}

	public int GOHealth { 
		get {
			return mGOHealth;
		}
		set {
			mGOHealth = value;
		}
	}

	public int GOHealthPlus { 
		get {
			return mGOHealthPlus;
		}
		set {
			mGOHealthPlus = value;
		}
	}

	public int GOMaxShots { 
		get {
			return mGOMaxShots;
		}
		set {
			mGOMaxShots = value;
		}
	}

	public int GOTime { 
		get {
			return mGOTime;
		}
		set {
			mGOTime = value;
		}
	}

	public Texture2D GOTexture { 
		get {
			return mGOTexture;
		}
		set {
			mGOTexture = value;
		}
	}
}
