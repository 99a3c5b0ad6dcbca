/*
 * Formats a TimeSpan into the serialized UILabel, either with a localized format chosen by
 * magnitude or with a fixed minutes-and-seconds layout. It rewrites the label, and repositions the
 * optional formator, only when the text actually changes.
 */
using UnityEngine;
  using UI.Common;
  using System;

  namespace Fish2.UI.Common.Style.Elements
  {
      public class UI_TimeFormator : UI_Behaviour
      {
          [SerializeField]
          UILabel time;

          [SerializeField]
          UIWidgetFormator formator;

          protected override void Validate()
          {
              base.Validate();
          }

          public void SyncWithTimeSpan(TimeSpan span)
          {
              string childCaption = string.Empty;

              // Under a minute shows floored seconds (45.9 s gives 45), and under an hour shows
              // floored minutes (90 s gives 1). Under a day it shows the hour and minute parts;
              // otherwise it shows the day and hour parts.
              if (span.TotalMinutes < 1)
              {
                  childCaption = string.Format(Language.Get("M_DAILY_TIME_SECONDS"), (int)Mathf.FloorToInt((float)span.TotalSeconds));
              }
              else if (span.TotalHours < 1)
              {
                  childCaption = string.Format(Language.Get("M_DAILY_TIME_MINUTES"), (int)Mathf.FloorToInt((float)span.TotalMinutes));
              }
              else if (span.TotalDays < 1)
              {
                  childCaption = string.Format(Language.Get("M_DAILY_TIME_HOURS_MINUTES"), span.Hours, span.Minutes);
              }
              else
              {
                  childCaption = string.Format(Language.Get("M_DAILY_TIME_DAYS_HOURS"), span.Days, span.Hours);
              }

              if (childCaption != time.text)
              {
                  time.text = childCaption;
                  if (formator != null)
                  {
                      formator.Reposition();
                  }
              }
          }

          public void SyncWithTimeSpanPrecisely(TimeSpan span)
          {
              string childCaption = string.Empty;
              // Uses only the Minutes and Seconds components, so 1 h 2 min 5 s shows as "2:05" and
              // the hours are dropped.
              childCaption = string.Format("{0}:{1:D2}", (int)Mathf.FloorToInt((float)span.Minutes), (int)Mathf.FloorToInt((float)span.Seconds));

              if (childCaption != time.text)
              {
                  time.text = childCaption;
                  if (formator != null)
                  {
                      formator.Reposition();
                  }
              }
          }

      }
  }
