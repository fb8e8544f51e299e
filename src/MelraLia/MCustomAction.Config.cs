using System;
using System.IO;
using FennoRex;
using Newtonsoft.Json;

namespace MelraLia
{
	/// <summary>
	/// The safety-I/O actions (custom actions) of the controller: the whole configuration (enable,
	/// execution timeout, the actions with their outputs and finish conditions) travels as one JSON
	/// text, which is also the form of the import and export files.
	/// </summary>
	public partial class MCustomAction
	{
		/// <summary>Reads the configuration; null when it cannot be read.</summary>
		public unsafe M_CustomAction GetCustomAction()
		{
			if (_customAction == null) return null;
			string config = null;
			if (_customAction->ReadConfig(ref config) != 0) return null;
			if (string.IsNullOrWhiteSpace(config)) return new M_CustomAction();
			return JsonConvert.DeserializeObject<M_CustomAction>(config, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
		}

		private unsafe bool SetCustomAction(M_CustomAction actions)
		{
			if (_customAction == null || actions == null) return false;
			return _customAction->WriteConfig(JsonConvert.SerializeObject(actions)) == 0;
		}

		/// <summary>Switches the safety-I/O actions on or off.</summary>
		public bool CustomActionEnable(bool enable)
		{
			M_CustomAction actions = GetCustomAction();
			if (actions == null) return false;
			actions.ActionEnable = enable;
			return SetCustomAction(actions);
		}

		/// <summary>Sets the time (ms) the finish conditions are waited for.</summary>
		public bool CustomActionExecTimeout(int timeout)
		{
			M_CustomAction actions = GetCustomAction();
			if (actions == null) return false;
			actions.ExecTimeout = timeout;
			return SetCustomAction(actions);
		}

		/// <summary>Adds the action, or replaces the one with its number.</summary>
		public bool CustomActionSet(M_CustomActionItem item)
		{
			M_CustomAction actions = GetCustomAction();
			if (actions == null || item == null) return false;
			int index = actions.Items.FindIndex(i => i.ItemNo == item.ItemNo);
			if (index >= 0)
				actions.Items[index] = item;
			else if (actions.Items.Count < actions.ActionMaxLimit)
				actions.Items.Add(item);
			else
				return false;
			return SetCustomAction(actions);
		}

		/// <summary>Deletes the action with that number; the later ones move up one number.</summary>
		public bool CustomActionDelete(int itemNo)
		{
			M_CustomAction actions = GetCustomAction();
			if (actions == null || actions.Items.RemoveAll(i => i.ItemNo == itemNo) == 0) return false;
			for (int i = 0; i < actions.Items.Count; i++)
				actions.Items[i].ItemNo = i + 1;
			return SetCustomAction(actions);
		}

		/// <summary>Runs the action with that number.</summary>
		public unsafe bool CustomActionExec(int itemNo)
		{
			M_CustomAction actions = GetCustomAction();
			if (actions == null || !actions.Items.Exists(i => i.ItemNo == itemNo)) return false;
			return _customAction->Exec(itemNo) == 0;
		}

		/// <summary>Loads the configuration from a file on the PC; 0 on success.</summary>
		public int MCustomActionImportByRoute(string route)
		{
			try
			{
				var actions = JsonConvert.DeserializeObject<M_CustomAction>(File.ReadAllText(route), new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
				return SetCustomAction(actions) ? 0 : -1;
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>Writes the configuration to a file on the PC; 0 on success.</summary>
		public int MCustomActionExportByRoute(string route)
		{
			M_CustomAction actions = GetCustomAction();
			if (actions == null) return -1;
			try
			{
				File.WriteAllText(route, JsonConvert.SerializeObject(actions, Formatting.Indented));
				return 0;
			}
			catch (Exception)
			{
				return -1;
			}
		}
	}
}
