using System;
using System.Collections.Generic;
using UI.Model.Ladders;
using ConfigLadderDivisions;
using UI.Model.Social;
using ConfigUiTypes;
using System.Collections.ObjectModel;
using System.Linq;

namespace UI.Model.Ladders
{

  /// <summary>
  /// Also serves as the comparer, ordering players by descending score.
  /// </summary>
  public abstract class UI_ModelDivision : IComparer<UI_ModelPlayer>
	{
    private int allPlayersCount;

    /// <summary>
    /// Just compare
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public int Compare(UI_ModelPlayer x, UI_ModelPlayer y)
    {
      // Arguments are swapped so higher scores sort first.
      return Score(y).CompareTo(Score(x));
    }

    public abstract uint Score(UI_ModelPlayer player);

    #region Private members
    private List<UI_ModelPlayer> players = new List<UI_ModelPlayer>(10);
    #endregion

    #region Public properties
    public UI_ModelDivision(ConfigLadderDivisions.LadderEntry staticData, int rank)
    {
      StaticData = staticData;
      Rank = rank;
    }

    /// <summary>
    /// Division configuration
    /// </summary>
    public LadderEntry StaticData
    {
      get;
      private set;
    }

    /// <summary>
    /// Division ui data (background...)
    /// </summary>
    public CommonUiData UiData
    {
      get { return StaticData.UiData; }
    }

    /// <summary>
    /// Indicating the rank of this division.
    /// </summary>
    public int Rank
    {
      get;
      private set;
    }

    /// <summary>
    /// Division player - filtered and sorted players.
    /// </summary>
    public ReadOnlyCollection<UI_ModelPlayer> Players
    {
      get
      {
        return this.players.AsReadOnly();
      }
    }

    /// <summary>
    /// Player count - count of all players (not only top10 or garbage). 
    /// </summary>
    public int AllPlayersCount
    { get { return (allPlayersCount > this.players.Count) ? allPlayersCount : this.players.Count; } }

    /// <summary>
    /// Max score for this division - used for calculation player rank number.
    /// </summary>
    public int BorderMaxScore
    {
      get;
      private set;
    }

    /// <summary>
    /// Min score for this division - used for calculation player rank number.
    /// </summary>
    public int BorderMinScore
    {
      get;
      private set;
    }
    #endregion
    #region Public methods
    /// <summary>
    /// Add one player to the division - The method is used when the player is moved between divisions.
    /// </summary>
    /// <param name="player"></param>
    public void PlayerAdd(UI_ModelPlayer player)
    {
      // Ignores null and duplicate players, and other players with zero score; the local player is
      // always kept.
      if (player == null || (!player.IsMe && this.Score(player) <= 0u) || this.players.Any(x => x.DataBaseID == player.DataBaseID))
      {
        return;
      }

      // BinarySearch returns the complement of the insertion point when no equal score exists, so
      // ~idx restores it; the list must already be sorted by this comparer.
      var idx = this.players.BinarySearch(player, this);
      if (idx < 0)
      {
        idx = ~idx;
      }

      this.players.Insert(idx, player);
    }


    /// <summary>
    /// Remove one player from the division - The method is used when the player is moved between divisions.
    /// </summary>
    /// <param name="player"></param>
    public void PlayerRemove(UI_ModelPlayer player)
    {
      this.players.Remove(player);
    }

    /// <summary>
    /// Update borders and count of all players.
    /// </summary>
    /// <param name="minScore"></param>
    /// <param name="maxScore"></param>
    /// <param name="allCount"></param>
    public void UpdateBorders(int minScore, int maxScore, int allCount)
    {
      BorderMinScore = minScore;
      BorderMaxScore = maxScore;

      this.allPlayersCount = allCount;

      this.RecalculatePreparing();
    }


    #endregion

    #region Private info
    private int realMinScore;
    private int lastTopsRank;
    private int lasPlayersCount;
    private float rankScoreStep;

    /// <summary>
    /// Prepare values for faster calculation of the player rank calculation.
    /// </summary>
    public void RecalculatePreparing()
    {
      //find the min score for this division.
      this.realMinScore = this.GetBelowMinScore();

      //default values - all the players belong to the independent group
      this.lasPlayersCount = this.AllPlayersCount;
      this.rankScoreStep = 0;

      for (int i = 0; i < players.Count; i++)
      {
        if (players[i].IsFromTops && !IsBelowFromTops(i))
        {
          //players from top10 are on the first places (with unique rank)
          this.lastTopsRank = i + 1;
          // Counts the players from this one down to the bottom of the division, including unseen
          // ones.
          this.lasPlayersCount = this.AllPlayersCount - i;

          //calculate the score step for calculation particular player rank.
          float scoreDiff = (float)Score(players[i]) - (float)this.realMinScore;
          // Step stays 0 when the top player's score does not exceed the minimum, and rank
          // calculation then returns 1.
          if (scoreDiff > 0)
          {
            rankScoreStep = scoreDiff / ((float)this.lasPlayersCount);
          }

          //stop the for loop
          return;
        }
      }
    }

    public void Refresh()
    {

      // Re-sorts after scores change, since BinarySearch and the rank math depend on order.
      this.players.Sort(this);
      RecalculatePreparing();
    }

    /// <summary>
    /// Check if the player is from the top10 or from the below players group.
    /// </summary>
    /// <param name="idx"></param>
    /// <returns></returns>
    public bool IsFromTopsGroup(int idx)
    {
      return this.players[idx].IsFromTops || IsBelowFromTops(idx);
    }

    /// <summary>
    /// Return player rank by the player index in the division (the first player has rank #1).
    /// </summary>
    /// <param name="idx"></param>
    /// <returns></returns>
    public int GetPlayerRank(int idx)
    {
      return idx + 1;
    }

    /// <summary>
    /// Get the player global rank. It takes the max and min rank for the division into the account.
    /// </summary>
    /// <param name="idx"></param>
    /// <returns></returns>
    public int GetCalculatedPlayerRank(int idx)
    {
      //if the scoreStep <=0 that means all the players are at the top10 and all have minScore - for this division.
      if (this.rankScoreStep <= 0)
      {
        return 1;
      }

      // Example: with lastTopsRank 10, 400 remaining players, step 2 and a score 100 above the
      // minimum, rank = 10 + (400 - 50) = 360.
      float scoreDiff = (float)Score(players[idx]) - (float)this.realMinScore;

      return this.lastTopsRank + (this.lasPlayersCount - (int)(scoreDiff / this.rankScoreStep));
    }


    #region Private methods
    /// <summary>
    /// Is any Player below the index that is in the TopsGroup?
    /// </summary>
    /// <param name="idx"></param>
    /// <returns></returns>
    private bool IsBelowFromTops(int idx)
    {
      for (int i = idx + 1; i < this.players.Count; i++)
      {
        if (this.players[i].IsFromTops)
        {
          return true;
        }
      }

      return false;
    }



    /// <summary>
    /// Find minimal score for this division.
    /// </summary>
    /// <returns></returns>
    private int GetBelowMinScore()
    {
      // Uses the last, lowest player's score if it is under the border, so scoreDiff is not
      // negative.
      return (this.players.Count > 0 && Score(this.players[this.players.Count - 1]) < this.BorderMinScore) ? (int)Score(this.players[this.players.Count - 1]) : this.BorderMinScore;
    }

    #endregion

    #endregion
  }
}
