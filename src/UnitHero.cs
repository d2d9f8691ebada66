/*
 * Drives the player character: a pose state machine moves the hero each frame, equipment changes
 * update the status data and the equipment sprites, and damage leads to a reaction or to death.
 * StartHeroWalk and StopHeroWalk record the input direction in mInputX and switch pose; SubUpdate
 * moves the hero by pose and, on landing, returns reaction poses to WALK or STAND using that
 * input. ChangePose is the only place mPose is set, and it also repositions and rotates the
 * weapon, armor and shield sprites. The pet is updated right after the hero every frame.
 */
using UnityEngine;

public class UnitHero : BaseObj
{
	/// <summary>
	/// mPose starts as ZERO, which ChangePose lays out like STAND.
	/// </summary>
	public enum POSE
	{
		ZERO = 0,
		STAND,
		WALK_START,
		WALK,
		ATK_REACTION,
		DMG_REACTION,
		HAPPY,
		DEATH,
	}

	public LogBoard LOG_BOARD;
	public SpriteRenderer SPRITE_WEAPON;
	public SpriteRenderer SPRITE_ARMOR;
	public SpriteRenderer SPRITE_SHIELD;
	public UnitMonster UNIT_PET;
	public ObjActiveEffector OAE_LEVELUP_EFFECT;

	private HeroStatusData mStatusData = new HeroStatusData();

	/// <summary>
	/// Held direction: -1 left, 1 right, 0 none; read when a reaction or hop lands to choose WALK
	/// or STAND.
	/// </summary>
	private int mInputX;
	private POSE mPose;



	protected override void SubUpdate( float deltaTime )
	{
		switch( mPose )
		{
		case POSE.WALK_START:
			if( IsJumping() )
			{
				// SPEED_STEP gives a fixed 1.1; otherwise 0.3 plus 70% of the speed ratio, so a
				// ratio of 0.5 gives 0.65 per second.
				float moveSpeed = mStatusData.IsActiveSkill( SkillId.ID.SPEED_STEP )
					? 1.1f : 0.3f+mStatusData.GetMoveSpeedRatio()*0.7f;
				AddPosX( moveSpeed * deltaTime * (IsLeft()?-1:1) );
			}
			else
			{
				// WALK_START lasts exactly one hop; landing ends it.
				ChangePose( mInputX != 0 ? POSE.WALK : POSE.STAND );
			}
			break;

		case POSE.WALK:
			// With no input the hero stays in WALK but stops moving and hopping.
			if( mInputX != 0 )
			{
				SetLeftFlg( (mInputX < 0), false );
				AddPosX( (0.3f+mStatusData.GetMoveSpeedRatio()*0.7f) * deltaTime * (IsLeft()?-1:1) );

				// Walking is a chain of small hops: each landing starts another while input is
				// held.
				if( ! IsJumping() )
				{
					DoJump( 0.5f );
				}
			}
			break;

		case POSE.ATK_REACTION:
		case POSE.DMG_REACTION:
			// Reactions push the hero backwards, against the facing direction; with a tackle ratio
			// of 0.4 a damage push is 0.72 per second and an attack push is 0.4, while ESCAPE
			// fixes both at 1.0.
			if( IsJumping() )
			{
				float moveSpeed;
				if( mStatusData.IsActiveSkill( SkillId.ID.ESCAPE ) )
				{
					moveSpeed = 1.0f;
				}
				else if( mPose == POSE.DMG_REACTION )
				{
					moveSpeed = 1.0f - 0.7f*mStatusData.GetTackleRatio();
				}
				else
				{
					moveSpeed = 0.6f - 0.5f*mStatusData.GetTackleRatio();
				}
				AddPosX( moveSpeed * deltaTime * (IsLeft()?1:-1) );
			}
			else
			{
				ChangePose( mInputX != 0 ? POSE.WALK : POSE.STAND );
			}
			break;

		// No sideways motion; the pose only waits for the landing.
		case POSE.HAPPY:
			if( IsJumping() )
			{
			}
			else
			{
				ChangePose( mInputX != 0 ? POSE.WALK : POSE.STAND );
			}
			break;

		// DEATH never leaves this pose on landing.
		case POSE.DEATH:
			if( IsJumping() )
			{
				AddPosX( 0.5f * deltaTime * (IsLeft()?1:-1) );	// 後ずさり
			}
			break;
		}

		// The hero is passed in so the pet can follow it; the pet's own physics then runs with the
		// same delta.
		UNIT_PET.UpdatePet( this, deltaTime );
		UNIT_PET.UpdateObj( deltaTime );
	}


	public void InitHero( PlayerSaveData psd,
	                      BoxSaveData bsdWeapon,
	                      BoxSaveData bsdArmor,
	                      BoxSaveData bsdShield,
	                      BoxSaveData bsdAccessory,
	                      BoxSaveData bsdPet )
	{
		// Status is copied from the save before equipping, and derived values are recomputed once
		// after all five slots are set; each level is looked up in its box data by the equipped
		// ID.
		InitBaseObj();

		mStatusData.DataCopyFromPlayerSaveData( psd );

		ChangeWeapon( psd.GetEquipWeaponId(), bsdWeapon.GetWeaponLevel( psd.GetEquipWeaponId() ) );
		ChangeArmor( psd.GetEquipArmorId(), bsdArmor.GetArmorLevel( psd.GetEquipArmorId() ) );
		ChangeShield( psd.GetEquipShieldId(), bsdShield.GetShieldLevel( psd.GetEquipShieldId() ) );
		ChangeAccessory( psd.GetEquipAccessoryId(), bsdAccessory.GetAccessoryLevel( psd.GetEquipAccessoryId() ) );
		ChangePet( psd.GetEquipPetId(), bsdPet.GetPetLevel( psd.GetEquipPetId() ) );

		GetStatusData().UpdateStatusValues();
	}

	public bool ChangeWeapon( WeaponId.ID id, int level )
	{
		// A level below 1 replaces the item with ZERO at level 1.
		if( level < 1 )
		{
			id = WeaponId.ID.ZERO;
			level = 1;
		}

		// Both flags must be read before ChangeWeapon, which would make old and new values equal.
		bool idChanged = (mStatusData.GetWeaponParam().mWeaponId != id);
		bool changed = idChanged || (mStatusData.GetWeaponLevel() != level);

		mStatusData.ChangeWeapon( id, level );

		// ID変化時に見た目変更
		if( idChanged )
		{
			// The sheet is reloaded only when the ID changes; a level-only change keeps the
			// current sprite.
			Sprite[] resArray = Resources.LoadAll<Sprite>( WeaponId.GetFilePath() );
			SPRITE_WEAPON.sprite = resArray[mStatusData.GetWeaponParam().mPicNo];
		}

		// True when either the ID or the level differs from what was equipped.
		return changed;
	}
	public Sprite GetWeaponSprite()
	{
		return SPRITE_WEAPON.sprite;
	}
	public bool ChangeArmor( ArmorId.ID id, int level )
	{
		if( level < 1 )
		{
			id = ArmorId.ID.ZERO;
			level = 1;
		}

		// Same scheme as ChangeWeapon, with the armor sprite.
		bool idChanged = (mStatusData.GetArmorParam().mArmorId != id);
		bool changed = idChanged || (mStatusData.GetArmorLevel() != level);

		mStatusData.ChangeArmor( id, level );

		// ID変化時に見た目変更
		if( idChanged )
		{
			Sprite[] resArray = Resources.LoadAll<Sprite>( ArmorId.GetFilePath() );
			SPRITE_ARMOR.sprite = resArray[mStatusData.GetArmorParam().mPicNo];
		}

		return changed;
	}
	public Sprite GetArmorSprite()
	{
		return SPRITE_ARMOR.sprite;
	}
	public bool ChangeShield( ShieldId.ID id, int level )
	{
		if( level < 1 )
		{
			id = ShieldId.ID.ZERO;
			level = 1;
		}

		// Same scheme as ChangeWeapon, with the shield sprite.
		bool idChanged = (mStatusData.GetShieldParam().mShieldId != id);
		bool changed = idChanged || (mStatusData.GetShieldLevel() != level);

		mStatusData.ChangeShield( id, level );

		// ID変化時に見た目変更
		if( idChanged )
		{
			Sprite[] resArray = Resources.LoadAll<Sprite>( ShieldId.GetFilePath() );
			SPRITE_SHIELD.sprite = resArray[mStatusData.GetShieldParam().mPicNo];
		}

		return changed;
	}
	public Sprite GetShieldSprite()
	{
		return SPRITE_SHIELD.sprite;
	}
	public bool ChangeAccessory( AccessoryId.ID id, int level )
	{
		if( level < 1 )
		{
			id = AccessoryId.ID.ZERO;
			level = 1;
		}

		bool idChanged = (mStatusData.GetAccessoryParam().mAccessoryId != id);
		bool changed = idChanged || (mStatusData.GetAccessoryLevel() != level);

		// Accessories have no renderer on the hero, so no sprite is set here.
		mStatusData.ChangeAccessory( id, level );

		return changed;
	}
	public Sprite GetAccessorySprite()
	{
		// The sheet is loaded on every call, using the picture index of the accessory currently
		// equipped.
		Sprite[] resArray = Resources.LoadAll<Sprite>( AccessoryId.GetFilePath() );
		return resArray[mStatusData.GetAccessoryParam().mPicNo];
	}
	public bool ChangePet( MonsterId.ID id, int level )
	{
		if( level < 1 )
		{
			id = MonsterId.ID.ZERO;
			level = 1;
		}

		bool idChanged = (mStatusData.GetPetParam().mMonsterId != id);
		bool changed = idChanged || (mStatusData.GetPetLevel() != level);

		// The pet is reinitialised on every call, even when neither ID nor level changed.
		UNIT_PET.InitMonster( level, id, false );
		mStatusData.ChangePet( id, level );

		return changed;
	}
	public UnitMonster GetPet()
	{
		return UNIT_PET;
	}
	public void CallPet()
	{
		// Places the pet 0.1 behind the hero, on the side opposite its facing.
		UNIT_PET.SetPosX( GetPosX() + 0.1f*(IsLeft()?1:-1) );
	}

	

	public HeroStatusData GetStatusData()
	{
		return mStatusData;
	}

	public void StartHeroWalk( bool left, bool tap )
	{
		mInputX = left ? -1 : 1;

		// During reactions and HAPPY only the input is stored; SubUpdate turns it into WALK once
		// the hero lands.
		if( mPose == POSE.ATK_REACTION || mPose == POSE.DMG_REACTION || mPose == POSE.HAPPY ){ return; }

		// A tap faces the new direction, hops 0.8 if grounded and enters WALK_START; a held input
		// goes straight to WALK.
		if( tap )
		{
			SetLeftFlg( left, true );

			if( ! IsJumping() )
			{
				DoJump( 0.8f );
			}

			ChangePose( POSE.WALK_START );
		}
		else
		{
			ChangePose( POSE.WALK );
		}
	}
	public void StopHeroWalk()
	{
		mInputX = 0;

		mStatusData.UpdateRushBonusRatio( true );	// ★移動後に空を切ったので、ラッシュ計算でもきりをつける

		// Only WALK is interrupted; reactions, HAPPY and DEATH finish on their own.
		if( mPose != POSE.WALK ){ return; }

		ChangePose( POSE.STAND );

		// When the hero is still moving upwards, DoJump is called with 0.
		if( GetJumpMoveY() > 0.0f )
		{
			DoJump( 0.0f );
		}
	}

	public void DoAttackReaction()
	{
		if( mPose == POSE.DMG_REACTION ){ return; }		// ★ダメージでこけていたら、攻撃反動はなし。この場だけで到達して良い

		ChangePose( POSE.ATK_REACTION );
		DoJump( 0.8f );

		// Passes false here, where StopHeroWalk passes true.
		mStatusData.UpdateRushBonusRatio( false );
	}

	public bool AddDamage( long damage, bool guardFlg, MonsterId.ID fromMns )
	{
		bool isDead = false;

		if( damage >= mStatusData.GetNowLife() )
		{
			// GUTS can only trigger on otherwise lethal damage, and the chance is the life ratio
			// before the hit; with 50 life and 80 damage the hit becomes 49, leaving 1.
			if( mStatusData.IsActiveSkill( SkillId.ID.GUTS ) && (RandomManager.Instance.GetRand() < mStatusData.GetLifeRatio()) )
			{
				damage = (mStatusData.GetNowLife()-1);
				LOG_BOARD.PrintSkillActivate( SkillId.ID.GUTS );
			}
		}

		mStatusData.AddLife( -1*damage );
		if( mStatusData.GetNowLife() > 0 )
		{
			// A guarded hit gets the lighter attack reaction with a 0.6 hop instead of a 1.0
			// fall-back.
			if( guardFlg )
			{
				ChangePose( POSE.ATK_REACTION );
				DoJump( 0.6f );
			}
			else
			{
				ChangePose( POSE.DMG_REACTION );
				DoJump( 1.0f );
			}
		}
		else
		{
			// Logs the current position and the monster that dealt the blow; only this branch
			// returns true.
			LOG_BOARD.PrintGameOver( Global.Instance.GetPlayerSD().mCurrentPosition, fromMns );
			isDead = true;

			DoDeath();
		}

		return isDead;
	}

	public void DoLevelupHappy()
	{
		ChangePose( POSE.HAPPY );
		DoJump( 1.4f );

		// The level-up effect stays active after landing; ChangePose hides it at the next pose
		// change.
		OAE_LEVELUP_EFFECT.ToActive( ObjActiveEffector.TYPE.SCALE_XY_NYON, 0.6f, 0.0f, 0.3f );
	}

	public void DoStand()
	{
		ChangePose( POSE.STAND );
	}

	public void DoDeath()
	{
		ChangePose( POSE.DEATH );
		DoJump( 1.2f );
	}

	public bool IsWalkStarting(){ return mPose == POSE.WALK_START; }
	/// <summary>
	/// Guarding requires standing still as well as the guard-pose status.
	/// </summary>
	public bool IsGuarding(){ return (mPose == POSE.STAND) && (mStatusData.IsActiveGuardPose()); }



	/// <summary>
	/// Setting the current pose again returns early, leaving the effect and the sprite layout
	/// untouched. The level-up effect is handled before mPose is overwritten, because the old pose
	/// decides how it goes: leaving HAPPY plays a shrinking exit, any other pose hides it at once,
	/// and an effect still mid-action is left alone.
	/// </summary>
	private void ChangePose( POSE pose )
	{
		// ★形態変化なし
		if( mPose == pose ) { return; }

		// ★処理中の特殊演出があったら、ソレに合わせる。なければ非表示させる
		if( OAE_LEVELUP_EFFECT.gameObject.activeInHierarchy && !OAE_LEVELUP_EFFECT.IsActioning() )	// ★レベルアップ画像なら消しておく
		{
			if( mPose == POSE.HAPPY )
			{
				OAE_LEVELUP_EFFECT.ToDisable( ObjActiveEffector.TYPE.SCALE_Y, 0.6f, 0.5f, 0.3f );
			}
			else
			{
				OAE_LEVELUP_EFFECT.gameObject.SetActive( false );
			}
		}

		// ★形態変化
		mPose = pose;
		// Each pose sets local offsets and Z rotations for weapon, armor and shield; armor keeps
		// offset (0,0) in every pose except DEATH.
		switch( pose )
		{
		case POSE.STAND:
		case POSE.ZERO:
		default:
			// The guard layout is chosen only when the pose changes, so a guard-state change while
			// already standing shows at the next change of pose.
			if( mStatusData.IsActiveGuardPose() )
			{
				MyGameobjectUtil.SetLocalPositionXY( SPRITE_WEAPON.gameObject, -0.02f,  0.0f  );
				MyGameobjectUtil.SetLocalPositionXY( SPRITE_ARMOR.gameObject,  0.0f,    0.0f  );
				MyGameobjectUtil.SetLocalPositionXY( SPRITE_SHIELD.gameObject, -0.02f,  0.0f  );
				MyGameobjectUtil.SetLocalEulerZ( SPRITE_WEAPON.gameObject, 0.0f   );
				MyGameobjectUtil.SetLocalEulerZ( SPRITE_ARMOR.gameObject,  0.0f   );
				MyGameobjectUtil.SetLocalEulerZ( SPRITE_SHIELD.gameObject, 0.0f   );
			}
			else
			{
				MyGameobjectUtil.SetLocalPositionXY( SPRITE_WEAPON.gameObject, 0.0f,   0.0f  );
				MyGameobjectUtil.SetLocalPositionXY( SPRITE_ARMOR.gameObject,  0.0f,   0.0f  );
				MyGameobjectUtil.SetLocalPositionXY( SPRITE_SHIELD.gameObject, -0.04f, 0.0f  );
				MyGameobjectUtil.SetLocalEulerZ( SPRITE_WEAPON.gameObject, 0.0f   );
				MyGameobjectUtil.SetLocalEulerZ( SPRITE_ARMOR.gameObject,  0.0f   );
				MyGameobjectUtil.SetLocalEulerZ( SPRITE_SHIELD.gameObject, 0.0f   );
			}
			break;

		case POSE.WALK_START:
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_WEAPON.gameObject, -0.02f,  0.01f  );
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_ARMOR.gameObject,   0.0f,   0.0f  );
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_SHIELD.gameObject, -0.04f,  0.01f  );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_WEAPON.gameObject, -10.0f );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_ARMOR.gameObject,   -2.0f );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_SHIELD.gameObject,   2.0f );
			break;

		case POSE.WALK:
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_WEAPON.gameObject, -0.02f,  0.025f  );
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_ARMOR.gameObject,   0.0f,   0.0f  );
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_SHIELD.gameObject, -0.035f, 0.005f  );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_WEAPON.gameObject, -30.0f );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_ARMOR.gameObject,   -5.0f );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_SHIELD.gameObject,  -3.0f );
			break;

		case POSE.ATK_REACTION:
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_WEAPON.gameObject, -0.025f,  0.01f  );
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_ARMOR.gameObject,   0.0f,    0.0f  );
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_SHIELD.gameObject, -0.025f,  0.01f  );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_WEAPON.gameObject, -15.0f );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_ARMOR.gameObject,   -2.0f );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_SHIELD.gameObject,   5.0f );
			break;

		case POSE.DMG_REACTION:
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_WEAPON.gameObject, -0.02f,   0.01f  );
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_ARMOR.gameObject,   0.0f,    0.0f  );
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_SHIELD.gameObject, -0.04f,   0.01f  );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_WEAPON.gameObject, -5.0f );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_ARMOR.gameObject,   5.0f );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_SHIELD.gameObject,  10.0f );
			break;

		case POSE.HAPPY:
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_WEAPON.gameObject,  0.01f,  0.03f  );
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_ARMOR.gameObject,   0.0f,   0.0f  );
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_SHIELD.gameObject, -0.04f,  0.0f  );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_WEAPON.gameObject, 10.0f  );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_ARMOR.gameObject,   5.0f  );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_SHIELD.gameObject, -10.0f );
			break;

		// DEATH tips the armor 90 degrees and shifts armor and shield forward.
		case POSE.DEATH:
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_WEAPON.gameObject, -0.01f,  0.0f   );
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_ARMOR.gameObject,   0.05f,  0.04f  );
			MyGameobjectUtil.SetLocalPositionXY( SPRITE_SHIELD.gameObject,  0.05f,  0.0f   );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_WEAPON.gameObject, 25.0f );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_ARMOR.gameObject,  90.0f );
			MyGameobjectUtil.SetLocalEulerZ( SPRITE_SHIELD.gameObject, 45.0f );
			break;
		}
	}
}
