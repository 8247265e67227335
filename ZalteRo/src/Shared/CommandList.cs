/*
 * Builds, once, a shared list of every Command enum value in ascending value order and hands out
 * that same list instance to all callers.
 */
using System;
using System.Collections.Generic;

namespace Shared
{
    public static class CommandList
    {
        static List<Command> commandList;
        static CommandList()
        {
            commandList = new List<Command>();
            var items = Enum.GetValues(typeof(Command));
            foreach (var item in items)
            {
                commandList.Add((Command)item);
            }
        }

        public static List<Command> GetCommandList
        {
            // Returns the shared list itself, so a caller that adds or removes items changes it
            // for everyone.
            get { return commandList; }
            private set { commandList = value; }
        }
    }
}
