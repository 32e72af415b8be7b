#!/bin/sh
# A caller's batch script for DbUtility.RunBatchFile: records the database name it was given.
echo "$1" > "$(dirname "$0")/loaded.txt"
