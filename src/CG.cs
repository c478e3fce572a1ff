using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SocketMessaging;
using BLSoft;

namespace Chameleon_Branding_Player
{
    /// <summary>
    /// A channel's graphics output. Each action (show, update, hide, hide all) goes as one line of
    /// JSON to the program renderer (cgIP:cgPort) or to the preview renderer (previewIP:previewPort).
    /// </summary>
    public class CG
    {
        private Channel channel;
        private string hubChannel = string.Empty;

        // Index 0 is the program output, 1 the preview output.
        private TcpClient[] outputs = new TcpClient[2];

        // The bugs showing on each output by asset name, with their recon keys. Snipes end by
        // themselves in the renderer and are not kept.
        private Dictionary<string, KeyValuePair<Asset, string>>[] showing =
        {
            new Dictionary<string, KeyValuePair<Asset, string>>(),
            new Dictionary<string, KeyValuePair<Asset, string>>()
        };

        public CG(Channel channel)
        {
            this.channel = channel;
            this.hubChannel = channel.contentGroup + ":" + channel.channel;
        }

        /// <summary>
        /// Drops both outputs and connects to the channel's current addresses.
        /// </summary>
        public void Restart()
        {
            for (int i = 0; i < outputs.Length; i++)
            {
                if (outputs[i] != null)
                {
                    outputs[i].Close();
                }
                outputs[i] = null;
            }
            Connect(false);
            Connect(true);
        }

        #region Branding and automation commands
        /// <summary>
        /// Handles the branding commands, as the Branding Commands window lists them.
        /// </summary>
        public void DoCommand(string command)
        {
            foreach (string part in command.Split(';'))
            {
                string text = part.Trim();
                switch (text.ToLower())
                {
                    case "":
                        continue;
                    case "<online>":
                        SetOnAir(true);
                        continue;
                    case "<offline>":
                        SetOnAir(false);
                        continue;
                    case "<refresh assets>":
                        if (!Globals.formMain.bgWorkerAssets.IsBusy)
                            Globals.formMain.bgWorkerAssets.RunWorkerAsync();
                        continue;
                    case "<refresh programs>":
                        if (!Globals.formMain.bgWorkerGetProgramScheduleNow.IsBusy && !Globals.formMain.bgWorkerGetProgramSchedule.IsBusy)
                            Globals.formMain.bgWorkerGetProgramScheduleNow.RunWorkerAsync();
                        continue;
                }

                // <name>, </name> and <!> act on program; [name], [/name] and [!] on preview
                bool preview = text.StartsWith("[") && text.EndsWith("]");
                if (text.Length < 3 || !preview && !(text.StartsWith("<") && text.EndsWith(">")))
                {
                    ErrorLog.Log(ErrorLogType.BRA, hubChannel + ": unknown branding command " + text);
                    continue;
                }

                string name = text.Substring(1, text.Length - 2);
                if (name == "!")
                    HideAll(preview);
                else if (name.StartsWith("/"))
                    Hide(name.Substring(1), preview);
                else
                    Show(name, preview, string.Empty);
            }
        }

        /// <summary>
        /// Handles the automation system's commands, as Globals.triggers defines them.
        /// </summary>
        public void DoTrigger(string command)
        {
            Trigger trigger = Globals.triggers;
            foreach (string part in command.Split(new string[] { trigger.delimiter }, StringSplitOptions.None))
            {
                string text = part.Trim();
                Match match;
                if (text.Length == 0)
                {
                    continue;
                }
                else if (text == trigger.onAir)
                {
                    SetOnAir(true);
                }
                else if (text == trigger.offAir)
                {
                    SetOnAir(false);
                }
                else if (text == trigger.assetAllOff)
                {
                    HideAll(false);
                }
                else if (trigger.assetOffRegex.Length > 0 && (match = Regex.Match(text, "^" + trigger.assetOffRegex + "$")).Success)
                {
                    Hide(match.Groups[1].Value, false);
                }
                else if (trigger.assetOnRegex.Length > 0 && (match = Regex.Match(text, "^" + trigger.assetOnRegex + "$")).Success)
                {
                    if (trigger.assetHasReconKey)
                    {
                        int nameGroup = trigger.assetReconKeyIsFirst ? 2 : 1;
                        Show(match.Groups[nameGroup].Value, false, match.Groups[3 - nameGroup].Value);
                    }
                    else
                    {
                        Show(match.Groups[1].Value, false, string.Empty);
                    }
                }
                else
                {
                    ErrorLog.Log(ErrorLogType.Web, hubChannel + ": unknown automation command " + text);
                }
            }
        }

        /// <summary>
        /// Takes the channel on or off air as a double-click on its row does.
        /// </summary>
        private void SetOnAir(bool onAir)
        {
            channel.onair = onAir;
            Globals.formMain.SetOnAir(hubChannel, onAir);

            if (!onAir)
            {
                HideAll(false);
                // Kill all bugs and snipes
                foreach (Dictionary<string, List<ScheduledAsset>> scheduled in new[] { Globals.bugs, Globals.snipes })
                {
                    if (scheduled.ContainsKey(hubChannel))
                    {
                        scheduled[hubChannel].ForEach(scheduledAsset => scheduledAsset.taken = false);
                    }
                }
            }
        }

        private void Show(string name, bool preview, string reconkey)
        {
            Asset asset = FindAsset(name);
            if (asset == null)
                return;

            if (asset.isBug)
                ShowBug(asset, preview, null, reconkey);
            else
                ShowSnipe(asset, preview, null, reconkey);
        }

        private void Hide(string name, bool preview)
        {
            Asset asset = FindAsset(name);
            if (asset != null)
                HideBug(asset, preview);
        }

        private Asset FindAsset(string name)
        {
            Dictionary<string, Asset> channelAssets;
            Asset asset;
            if (Globals.assets.TryGetValue(hubChannel, out channelAssets) && channelAssets.TryGetValue(name, out asset))
                return asset;

            ErrorLog.Log(ErrorLogType.BRA, hubChannel + ": no asset named " + name);
            return null;
        }
        #endregion Branding and automation commands

        #region Graphics
        /// <summary>
        /// Shows a bug on the output until it is hidden. tags, when given, replace the resolved
        /// tag values of the same keys.
        /// </summary>
        public void ShowBug(Asset asset, bool preview, Dictionary<string, DynamicTag> tags, string reconkey)
        {
            showing[preview ? 1 : 0][asset.name] = new KeyValuePair<Asset, string>(asset, reconkey);
            Send(preview, "show", asset, reconkey, TagValues(asset, tags));
        }

        /// <summary>
        /// Hides a bug that shows on the output.
        /// </summary>
        public void HideBug(Asset asset, bool preview)
        {
            KeyValuePair<Asset, string> shown;
            if (showing[preview ? 1 : 0].TryGetValue(asset.name, out shown))
            {
                showing[preview ? 1 : 0].Remove(asset.name);
                Send(preview, "hide", asset, shown.Value, null);
            }
        }

        /// <summary>
        /// Shows a snipe once; the renderer ends it by itself.
        /// </summary>
        public void ShowSnipe(Asset asset, bool preview, Dictionary<string, DynamicTag> tags, string reconkey)
        {
            Send(preview, "show", asset, reconkey, TagValues(asset, tags));
        }

        /// <summary>
        /// Hides all graphics on the output.
        /// </summary>
        public void HideAll(bool preview)
        {
            showing[preview ? 1 : 0].Clear();
            Send(preview, "hideall", null, null, null);
        }

        /// <summary>
        /// Sends the new countdown values of the bugs that show.
        /// </summary>
        public void UpdateCountdowns()
        {
            Update(false);
        }

        /// <summary>
        /// Sends the new countdown, time and date values of the bugs that show.
        /// </summary>
        public void UpdateBugs()
        {
            Update(true);
        }

        private void Update(bool timeAndDate)
        {
            for (int i = 0; i < showing.Length; i++)
            {
                foreach (KeyValuePair<Asset, string> shown in showing[i].Values)
                {
                    Dictionary<string, DynamicTag> values = ClockValues(shown.Key, timeAndDate);
                    if (values.Count > 0)
                    {
                        Send(i == 1, "update", shown.Key, shown.Value, values);
                    }
                }
            }
        }
        #endregion Graphics

        #region Tag values
        private DateTime ChannelNow()
        {
            return DateTime.Now.AddMinutes(channel.timeAdjust + FormMain.TimeZoneDiff(channel.timeZone));
        }

        /// <summary>
        /// The asset's tag values: the channel's tags, then the tags of the show on air now (its
        /// program's, its rating and disclaimer, then its episode's), each for the keys the scene
        /// declares; then the asset's explicit tags; then the clock values.
        /// </summary>
        private Dictionary<string, DynamicTag> TagValues(Asset asset, Dictionary<string, DynamicTag> tags)
        {
            List<Dictionary<string, DynamicTag>> sources = new List<Dictionary<string, DynamicTag>>();
            sources.Add(channel.tags);

            DateTime now = ChannelNow();
            List<Show> shows;
            Show show = null;
            if (Globals.channelShows.TryGetValue(hubChannel, out shows))
                show = shows.FirstOrDefault(s => s.start <= now && now < s.end);
            if (show != null)
            {
                Dictionary<string, DynamicTag> programTags;
                Dictionary<string, DynamicTag> episodeTags;
                Dictionary<string, DynamicTag> showTags = new Dictionary<string, DynamicTag>();
                if (Globals.programTags.TryGetValue(show.programID, out programTags))
                    sources.Add(programTags);
                if (show.rating.Length > 0)
                    showTags.Add("rating", new DynamicTag(show.rating, "text", show.ratingMediaID));
                if (show.disclaimer.Length > 0)
                    showTags.Add("disclaimer", new DynamicTag(show.disclaimer, "text"));
                sources.Add(showTags);
                if (Globals.episodeTags.TryGetValue(show.episodeID, out episodeTags))
                    sources.Add(episodeTags);
            }

            Dictionary<string, DynamicTag> values = new Dictionary<string, DynamicTag>(StringComparer.OrdinalIgnoreCase);
            foreach (Dictionary<string, DynamicTag> source in sources.Where(s => s != null))
            {
                foreach (string key in asset.implicitTags.Keys)
                {
                    DynamicTag tag;
                    if (source.TryGetValue(key.ToLower(), out tag))
                        values[key] = tag;
                }
            }

            foreach (var extra in new[] { asset.explicitTags, ClockValues(asset, true), tags ?? new Dictionary<string, DynamicTag>() })
            {
                foreach (KeyValuePair<string, DynamicTag> tag in extra)
                    values[tag.Key] = tag.Value;
            }
            return values;
        }

        /// <summary>
        /// The countdown (time left until asset.countdown) and, with timeAndDate, the time and
        /// date keys of the scene, from the channel's clock.
        /// </summary>
        private Dictionary<string, DynamicTag> ClockValues(Asset asset, bool timeAndDate)
        {
            DateTime now = ChannelNow();
            Dictionary<string, DynamicTag> values = new Dictionary<string, DynamicTag>();
            if (asset.hasCountdown)
            {
                TimeSpan left = asset.countdown > now ? asset.countdown - now : TimeSpan.Zero;
                values.Add("countdown", new DynamicTag(string.Format("{0:00}:{1:mm\\:ss}", (int)left.TotalHours, left), "text"));
            }

            if (timeAndDate)
            {
                foreach (string key in asset.implicitTags.Keys)
                {
                    if (key.StartsWith("time"))
                        values[key] = new DynamicTag(now.ToString("HH:mm"), "text");
                    else if (key.StartsWith("date"))
                        values[key] = new DynamicTag(now.ToShortDateString(), "text");
                }
            }
            return values;
        }
        #endregion Tag values

        #region Renderer connections
        private void Send(bool preview, string action, Asset asset, string reconkey, Dictionary<string, DynamicTag> values)
        {
            JObject message = new JObject();
            message["action"] = action;
            message["channel"] = hubChannel;
            if (asset != null)
            {
                message["name"] = asset.name;
                message["scene"] = asset.scene;
                message["format"] = asset.format;
                message["bug"] = asset.isBug;
                message["reconkey"] = reconkey ?? string.Empty;
            }
            if (values != null)
            {
                message["tags"] = JObject.FromObject(values);
            }

            int i = preview ? 1 : 0;
            if (outputs[i] == null || !outputs[i].IsConnected)
            {
                Connect(preview);
            }
            if (outputs[i] == null)
            {
                return;
            }

            try
            {
                outputs[i].Send(Encoding.UTF8.GetBytes(message.ToString(Formatting.None) + "\n"));
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "CG.Send(): " + hubChannel + ": " + ex.Message);
                outputs[i].Close();
                outputs[i] = null;
            }
        }

        /// <summary>
        /// Connects the output to its renderer; an output without address stays unconnected.
        /// </summary>
        private void Connect(bool preview)
        {
            int i = preview ? 1 : 0;
            string ip = preview ? channel.previewIP : channel.cgIP;
            int port = preview ? channel.previewPort : channel.cgPort;

            outputs[i] = null;
            if (string.IsNullOrEmpty(ip) || port <= 0)
            {
                return;
            }

            try
            {
                outputs[i] = TcpClient.Connect(IPAddress.Parse(ip), port);
            }
            catch (Exception ex)
            {
                ErrorLog.Log(ErrorLogType.Error, "CG.Connect(): " + hubChannel + ": " + ex.Message);
            }
        }
        #endregion Renderer connections
    }
}
