/*
 * Sequencer command that trades Oppos for Cash, where parameter 0 is the Oppos cost and parameter
 * 1 is the Cash gained.
 */
using PixelCrushers.DialogueSystem.SequencerCommands;
using UnityEngine;

namespace ZalviRix
{
	public class SequencerCommandConvertOppoToCash : SequencerCommand
	{
		private int oppoCost;
		private int cashGain;
		void Start()
		{
			oppoCost = GetParameterAsInt(0);
			cashGain = GetParameterAsInt(1);
			if (GameManager.Instance.Oppos >= oppoCost)
			{
				GameManager.Instance.Oppos -= oppoCost;
				GameManager.Instance.Cash += cashGain;
			}
			else
			{
				Debug.LogError("机会点不足");
			}
			// Stop runs on both paths, so a shortfall still ends the command.
			Stop();
		}
	}
}
