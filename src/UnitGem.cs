/*
 * A gem pickup that bounces on landing, drifts sideways while airborne, flips between two
 * animation frames and fades out once collected. InitGem resets state and picks the frame pair
 * from the gem ID, PopGem adds a random launch and drift, and GotAction starts the fade. SubUpdate
 * runs either the fade or the drift and animation, never both. All gems share one sprite sheet,
 * loaded lazily by GetPic.
 */
using UnityEngine;

public class UnitGem : BaseObj
{
	private const float ERASE_TIME = 0.2f;
	private const float POSE_INTERVAL = 0.2f;
	
	/// <summary>
	/// Shared by every gem; filled on the first GetPic call and reused afterwards.
	/// </summary>
	private static Sprite[] msSpriteArray = null;

	public SpriteRenderer SPRITE_BODY;

	private GemId.ID mGemId = GemId.ID.GOLD;
	private int mBasePicIndex;
	private float mMoveX;
	private float mEraseCount;
	private int mPose;
	private float mPoseCount;



	protected override float GetGravity() { return 4.0f; }
	protected override void SubLanding( float jumpMoveY )
	{
		// Only a hard landing rebounds, at 70% of the landing speed: jumpMoveY -1.0 gives
		// DoJump(0.7), while -0.5 stops the bounce.
		if( jumpMoveY < -0.6f )
		{
			DoJump( jumpMoveY * -0.7f );
		}
	}
	protected override void SubUpdate( float deltaTime )
	{
		if( mEraseCount > 0.0f )
		{
			mEraseCount -= deltaTime;

			if( mEraseCount <= 0.0f )
			{
				SetObjEnable( false );
			}
			else
			{
				// Alpha follows the time left: 0.1 s remaining of 0.2 gives 0.5.
				SetOpacity( mEraseCount/ERASE_TIME );
			}
		}
		else
		{
			if( IsJumping() )
			{
				AddPosX( mMoveX * deltaTime );
			}

			mPoseCount -= deltaTime;
			if( mPoseCount <= 0.0f )
			{
				mPoseCount = POSE_INTERVAL;

				mPose ++;
				// The pose alternates 0,1,0,1, changing frame every 0.2 s.
				if( mPose > 1 )
				{
					mPose = 0;
				}

				SPRITE_BODY.sprite = GetPic( mBasePicIndex + mPose );
			}
		}
	}



	public void InitGem( GemId.ID id )
	{
		InitBaseObj();

		mGemId = id;

		mEraseCount = 0.0f;
		SetOpacity( 1.0f );

		// Each ID owns two consecutive frames starting at (id+1)*2, so ID value 0 uses frames 2
		// and 3 and frames 0 and 1 belong to no ID.
		mBasePicIndex = ((int)id+1) * 2;
		SPRITE_BODY.sprite = GetPic( mBasePicIndex );

		SetObjEnable( true );
	}

	public void PopGem( GemId.ID id )
	{
		InitGem( id );

		// POSE_INTERVAL also serves as the scale of the random extra added to the base jump of
		// 1.0.
		DoJump( 1.0f + POSE_INTERVAL * RandomManager.Instance.GetRand() );
		mMoveX = RandomManager.Instance.GetFloatRand( -0.2f, 0.2f );
	}

	public void GotAction()
	{
		// While this count is above zero SubUpdate only fades, so drift and frame flipping stop.
		mEraseCount = ERASE_TIME;
		DoJump( 1.2f );
	}



	public GemId.ID GetGemId()
	{
		return mGemId;
	}



	private Sprite GetPic( int index )
	{
		if( msSpriteArray == null )
		{
			msSpriteArray = Resources.LoadAll<Sprite>( "Sprites/Unit/gem8x8" );
		}

		// Out-of-range indexes fall back to frame 0.
		if( index < 0 || index >= msSpriteArray.Length ){ index = 0; }

		return msSpriteArray[index];
	}
	private void SetOpacity( float opacity )
	{
		Color col = SPRITE_BODY.color;
		col.a = opacity;
		SPRITE_BODY.color = col;
	}
}
