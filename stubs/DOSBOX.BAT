#!/bin/sh
# Stand-in for a game's DOSBOX.BAT, which on Windows starts the game in its emulator.
echo "DOSBOX.BAT ran in $(pwd)"
