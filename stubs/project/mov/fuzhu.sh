#!/bin/sh
# Sample helper program: records that it was started.
echo "fuzhu $(date)" >> "$(dirname "$0")/fuzhu.log"
